// Stand-in for Unity's WWW and WWWForm: posts the form through System.Net.Http; a coroutine that
// yields it resumes once the reply is in. Requests go out one at a time in the order they are made, so
// two saves in one frame reach the server in that order.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly object queue = new object();
        static Task last = Task.CompletedTask;
        readonly Task request;

        public string url { get; }
        public string text { get; private set; } = "";
        public string error { get; private set; }
        public bool isDone { get { return request.IsCompleted; } }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            lock (queue) request = last = Send(last, form);
        }

        async Task Send(Task previous, WWWForm form)
        {
            await previous.ConfigureAwait(false);
            try
            {
                HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
                text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>Frames are stepped by the host, so the request is awaited here to keep game time in step.</summary>
        public override bool keepWaiting
        {
            get
            {
                try { request.Wait(TimeSpan.FromSeconds(30)); } catch (AggregateException) { }
                return !isDone;
            }
        }
    }
}
