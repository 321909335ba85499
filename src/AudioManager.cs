/*
 * Keeps the background music muted until the network load finishes, then sets the volume to full
 * or zero from the saved sound flag; Action_BGM is public, so the volume can be reapplied after
 * that flag changes.
 */
using UnityEngine;
using System.Collections;

public class AudioManager : MonoBehaviour
{
    IEnumerator Start()
    {
        GameManager.Instance.audioManager = this;

        gameObject.GetComponent<AudioSource>().volume = 0f;

        while (!GameManager.Instance.NetworkLoadCompleteChk)
        {
            yield return null;
        }

        Action_BGM();
    }

    public void Action_BGM()
    {
        bool sound = GameManager.Instance.gameInfo.soundFlag;

        if (sound)
        {
            gameObject.GetComponent<AudioSource>().volume = 1;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().volume = 0;
        }
    }
}
