/*
 * Tracks player experience and level. Once GameManager reports that the network load is complete,
 * it registers itself and draws the bar; ExpUp adds experience and redraws. ExpBarChk fills the
 * bar as exp over level × 1000, capped at 100,000,000. When the bar is full it resets exp, raises
 * the level, opens the level-up popup, submits the leaderboard score and saves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Exp : MonoBehaviour
{
    public GameObject LevelUpPop;

    public UILabel levelLabel;

    public UISprite expBarSprite;

    public IEnumerator Start()
    {
        while( !GameManager.Instance.NetworkLoadCompleteChk )
        {
            yield return null;
        }

        GameManager.Instance.exp = this;
        ExpBarChk();
    }

    public void ExpUp( int exp )
    {
        GameManager.Instance.gameInfo.exp += exp;
        ExpBarChk();
    }

    public void ExpBarChk()
    {
        float value = (float)GameManager.Instance.gameInfo.exp;
        // Example: level 5 needs 5000 exp, so 2500 exp fills the bar halfway; the cap applies from
        // level 100,000 upward.
        float maxvalue = GameManager.Instance.gameInfo.level*1000;
        if( maxvalue > 100000000f )
        {
            maxvalue = 100000000f;
        }

        expBarSprite.fillAmount = value/maxvalue;
        expBarSprite.GetComponent<TweenColor>().ResetToBeginning();
        expBarSprite.GetComponent<TweenColor>().enabled = true;

        levelLabel.text = GameManager.Instance.gameInfo.level.ToString("");

        if( value >= maxvalue )
        {
            // Exp resets to zero instead of carrying over the surplus, and each call gains at most
            // one level.
            GameManager.Instance.gameInfo.exp = 0;
            GameManager.Instance.gameInfo.level++;

            levelLabel.text = GameManager.Instance.gameInfo.level.ToString("");

            value = (float)GameManager.Instance.gameInfo.exp;
            maxvalue = GameManager.Instance.gameInfo.level*1000;
            if( maxvalue > 100000000f )
            {
                maxvalue = 100000000f;
            }
            expBarSprite.fillAmount = value/maxvalue;

            // Activating the popup runs LevelUpPop.OnEnable, which pays the level-up reward.
            if( !LevelUpPop.activeSelf )
            {
                LevelUpPop.SetActive(true);
            }

            //레레벨 올라가는 순간 글로벌 리더 보드에 점수 제출
            GameObject go = GameObject.Find("GooglePlay_LeaderBoard");
            go.GetComponent<LeaderBoard>().SendBoardScore();
            GameManager.Instance.networkGameInfo_Save_Load.GameSave();

        }

    }


}
