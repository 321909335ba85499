// Stand-in for Easy Save 2 (ES2, ES2Writer, ES2Reader): a save file of tagged values, kept as a JSON
// object in a real file under Application.persistentDataPath.
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

public static class ES2
{
    /// <summary>Whether the file exists; "file?tag=name" asks whether that tag is saved in the file.</summary>
    public static bool Exists(string path)
    {
        string tag = null;
        int query = path.IndexOf('?');
        if (query >= 0)
        {
            foreach (string pair in path.Substring(query + 1).Split('&'))
                if (pair.StartsWith("tag=")) tag = pair.Substring(4);
            path = path.Substring(0, query);
        }
        string file = FullPath(path);
        if (!File.Exists(file)) return false;
        return tag == null || ReadTags(file).ContainsKey(tag);
    }

    internal static string FullPath(string path)
    {
        return Path.IsPathRooted(path) ? path : Path.Combine(Application.persistentDataPath, path);
    }

    internal static JObject ReadTags(string file)
    {
        string text = File.ReadAllText(file);
        return text.Trim().Length == 0 ? new JObject() : JObject.Parse(text);
    }
}

public class ES2Writer : IDisposable
{
    readonly string file;
    readonly JObject tags;

    ES2Writer(string file)
    {
        this.file = file;
        tags = File.Exists(file) ? ES2.ReadTags(file) : new JObject();
    }

    /// <summary>Opens the file for writing; the tags already in it are kept.</summary>
    public static ES2Writer Create(string path) { return new ES2Writer(ES2.FullPath(path)); }

    /// <summary>Writes the file.</summary>
    public void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, tags.ToString());
    }

    public void Dispose() { }
}

public class ES2Reader : IDisposable
{
    ES2Reader(string file)
    {
        if (!File.Exists(file)) throw new FileNotFoundException("ES2: no save file", file);
    }

    /// <summary>Opens an existing file for reading.</summary>
    public static ES2Reader Create(string path) { return new ES2Reader(ES2.FullPath(path)); }

    public void Dispose() { }
}
