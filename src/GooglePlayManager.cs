/*
 * Sets up Google Play Games sign-in and leaves its outcome in two public flags for other code to
 * poll. LoginGPGS reaches Play Games through Social only after InitializeGPGS has activated it, so
 * InitializeGPGS must be called first. When the callback runs, it sets exactly one of the two
 * flags true.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayManager : MonoBehaviour
{
    public bool bLogin;
    // Set when the last sign-in attempt ended without success (failed or cancelled).
    public bool bLoginFailed;

    public void InitializeGPGS()
    {
        bLogin = false;

        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        // Social.Active becomes the PlayGamesPlatform (LeaderBoard casts it).
        PlayGamesPlatform.Activate();
    }

    public void LoginGPGS()
    {
        // While an attempt is pending, bLoginFailed reads false and bLogin keeps its old value.
        bLoginFailed = false;
        Social.localUser.Authenticate((bool success) =>
        {
            bLogin = success;
            bLoginFailed = !success;
            if (success)
            {
                Debug.Log("Google Play sign-in : " + Social.localUser.userName);
            }
            else
            {
                Debug.Log("Google Play sign-in failed");
            }
        });
    }
}
