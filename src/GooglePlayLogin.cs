/*
 * Initializes Play Games through the GooglePlayManager on the same object at Start, and Login asks
 * it to sign in only while bLogin is false.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayLogin : MonoBehaviour
{
    private GooglePlayManager googlePlayManager;

    void Start()
    {
        googlePlayManager = gameObject.GetComponent<GooglePlayManager>();
        googlePlayManager.InitializeGPGS();
    }

    public void Login()
    {
        if (googlePlayManager.bLogin == false)
        {
            googlePlayManager.LoginGPGS();
        }
    }
}
