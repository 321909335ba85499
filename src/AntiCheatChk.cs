/*
 * Every five seconds, compares the player's ruby count and level with snapshots taken at the start
 * of that span and acts on jumps beyond fixed margins. Start registers it on GameManager, then
 * waits for the network load and for topUi and gameInfo before starting the loop. Rubies more than
 * 2000 above the snapshot are set to 0; a level more than 2 above is set back to snapshot plus 2.
 * Either case saves, shows the warning panel and quits three seconds later.
 */
using UnityEngine;
using System.Collections;

public class AntiCheatChk : MonoBehaviour
{
    private TextData textData;

    public GameObject PanelAntiCheat;
    public UILabel LabelTitle;

    public decimal oriMoney;
    public decimal chkMoney;
    public decimal oriRuby;
    public decimal chkRuby;
    public int oriLevel;
    public int chkLevel;

  

    IEnumerator Start()
	{
        GameManager.Instance.antiCheatChk = this;

        while (!GameManager.Instance.NetworkLoadCompleteChk)
        {
            yield return null;
        }

        while (GameManager.Instance.topUi == null || GameManager.Instance.gameInfo == null)
        {
            yield return null;
        }

        StartCoroutine("AntiCheatChkCoru");
    }

    public IEnumerator AntiCheatChkCoru()
    {
        yield return new WaitForSeconds(5);

        while (true)
        {
            TopUi topUi = GameManager.Instance.topUi;
            chkMoney = (topUi.dancePrice * 10000) + (topUi.dancePrice * 10000) + (topUi.buildingGetPrice * 1000);

			GameInfo gameI = GameManager.Instance.gameInfo;
            oriMoney = (gameI.money * 10) + chkMoney;


            // Example: with 500 rubies at snapshot time, any count above 2500 five seconds later
            // triggers the reset.
            oriRuby = GameManager.Instance.gameInfo.ruby + 2000;
            oriLevel = GameManager.Instance.gameInfo.level + 2;

            yield return new WaitForSeconds(5);

			Debug.Log(oriMoney + "   " + GameManager.Instance.gameInfo.money);
			Debug.Log(oriRuby + "   " + GameManager.Instance.gameInfo.ruby);

            if (oriRuby < GameManager.Instance.gameInfo.ruby)
            {
                Debug.Log("게임 돈이 조작되었음");
                GameManager.Instance.gameInfo.ruby = 0;
                GameManager.Instance.networkGameInfo_Save_Load.GameSave();

                textData = GameManager.Instance.textData;
				LabelTitle.text = textData.Texts[154].text + "\n" + textData.Texts[155].text;

                PanelAntiCheat.SetActive(true);

                // The quit is delayed 3 s so the warning panel stays visible; the loop keeps
                // running meanwhile.
                Invoke("GameQuit", 3);
            }

            

            if (oriLevel < GameManager.Instance.gameInfo.level)
            {
                Debug.Log("레벨이 조작되었음");
                // The level is lowered to the snapshot plus 2, not to the snapshot itself.
                GameManager.Instance.gameInfo.level = oriLevel;
                GameManager.Instance.networkGameInfo_Save_Load.GameSave();

                textData = GameManager.Instance.textData;
				LabelTitle.text = textData.Texts[154].text + "\n" + textData.Texts[155].text;

                PanelAntiCheat.SetActive(true);

                Invoke("GameQuit", 3);
            }
        }
    }

    public void GameQuit()
    {
        Application.Quit();
    }

}
