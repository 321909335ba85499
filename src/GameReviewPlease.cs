/*
 * Shows a one-time review request panel. After network loading finishes it waits, fills the labels
 * from the shared text table, and later activates the panel unless gameInfo.firstSet is already
 * true. Either button sets firstSet, hides the panel and saves, so the request does not come back.
 * The Ok button also opens an address with Application.OpenURL.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameReviewPlease : MonoBehaviour
{
    private TextData textData;

    public GameObject PanelReviewPlease;
    public UILabel LabelTitle;
    public UILabel LabelExplanation;
    public UILabel LabelText;
    public UILabel ButtonNo;
    public UILabel ButtonOk;

    IEnumerator Start()
    {
        // Polls once per frame, so nothing below runs until the network load flag is set.
        while (!GameManager.Instance.NetworkLoadCompleteChk)
        {
            yield return null;
        }

        yield return new WaitForSeconds(3.0f);

        if (!GameManager.Instance.gameInfo.firstSet)
        {
            textData = GameManager.Instance.textData;
            LabelTitle.text = textData.Texts[144].text;
            LabelExplanation.text = textData.Texts[145].text;
            // Five consecutive text entries, 146 to 150, are joined with line breaks into one body
            // label.
            LabelText.text = textData.Texts[146].text + "\n" + textData.Texts[147].text + "\n" + textData.Texts[148].text + "\n" + textData.Texts[149].text + "\n" + textData.Texts[150].text;
            ButtonNo.text = textData.Texts[151].text;
            ButtonOk.text = textData.Texts[60].text;
            StartCoroutine("GameReviewWaitCoru");
        }
    }

    public IEnumerator GameReviewWaitCoru()
    {
        // The panel appears 1000 seconds (about 16.7 minutes) after this coroutine starts, and
        // only if the object stays active that long.
        yield return new WaitForSeconds(1000.0f);
        PanelReviewPlease.SetActive(true);
    }

    public void ReviewOkBtn()
    {
        GameManager.Instance.gameInfo.firstSet = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZalbeFen.DanceKing");

        PanelReviewPlease.SetActive(false);
        GameManager.Instance.networkGameInfo_Save_Load.GameSave();
    }

    public void ReviewNoBtn()
    {
        GameManager.Instance.gameInfo.firstSet = true;
        PanelReviewPlease.SetActive(false);
        GameManager.Instance.networkGameInfo_Save_Load.GameSave();
    }
}
