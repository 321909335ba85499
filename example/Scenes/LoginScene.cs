// LoginScene: the network manager (kept across the scene change, with its message box), Google Play
// sign-in, the login button and the quit keys.
using System;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        public static void LoginScene()
        {
            // First, so its texts are loaded before LoginManager.Start reads them.
            GameObject net = Obj("NetworkManagerEX");
            Add<LoginTextData>(net);
            NetworkManagerEX manager = Add<NetworkManagerEX>(net);
            manager.serverUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "";
            // A child of the kept object, so the game scene can show network errors too.
            GameObject messageBoxObj = Obj("MessageBox", net, null, false);
            MessageBox messageBox = Widgets(Add<MessageBox>(messageBoxObj));
            manager.messageBoxObj = messageBoxObj;

            GameObject google = Obj("GooglePlayManager");
            Add<GooglePlayManager>(google);
            Add<GooglePlayLogin>(google);

            GameObject ui = Obj("UI");
            Label("LabelGameLogin", ui);
            Add<LoginManager>("ButtonLogin", ui).messageBox = messageBox;
            Add<LoginSceneGameQuit>(Obj("GameQuit"));
        }
    }
}
