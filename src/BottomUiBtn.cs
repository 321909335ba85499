/*
 * Drives one bottom-menu tab button. On start it labels its sub-button from a text entry chosen by
 * slotNum and hides the sub-button. A click replays the button's scale tween, asks the shared
 * bottom menu to switch to this slot, then slides the sub-button in. The menu writes the chosen
 * slot into every button's tempNum and calls DisableSubBtn, so only the pressed button keeps its
 * sub-button visible. slotNum is assigned by BottomUiMenu.Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public class BottomUiBtn : MonoBehaviour
{

    TextData textData;

    /// <summary>
    /// Slot most recently chosen through BottomUiMenu.ActiveMainPop; compared with slotNum to
    /// decide whether this sub-button stays shown.
    /// </summary>
    public int tempNum;
    public int slotNum;
    TweenScale TS;

    public GameObject SubBtn;
    public UILabel SubBtnLabelName;
    public TweenPosition TP;
    public TweenColor TC;

    public void Start()
    {
        textData = GameManager.Instance.textData;
        SubBtnLabelName = SubBtn.transform.Find("LabelName").GetComponent<UILabel>();

        // Slots 0 and 1 share entry 64; a slotNum outside 0 to 4 leaves the label text unchanged.
        switch( slotNum )
        {
            //캐릭터 카테고리 SubBtn
            case 0 :
                SubBtnLabelName.text = textData.Texts[64].text;
                break;
            case 1 :
                SubBtnLabelName.text = textData.Texts[64].text;
                break;
            //강화 카테고리 SubBtn
            case 2 :
                SubBtnLabelName.text = textData.Texts[65].text;
                break;
            //자산 카테고리 SubBtn
            case 3 :
                SubBtnLabelName.text = textData.Texts[66].text;
                break;
            //설정 카테고리 SubBtn
            case 4 :
                SubBtnLabelName.text = textData.Texts[67].text;
                break;
        }

        SubBtn.SetActive(false);
        if(TS == null)
        {
            TS = GetComponent<TweenScale>();
        }
    }

    public void ButtonClick()
    {
        // Rewinding before enabling restarts the press animation from its start even if a previous
        // run is still playing.
        TS.ResetToBeginning();
        TS.enabled = true;

        // The menu call runs first, so tempNum already equals this slotNum when
        // SubBtnTweenPosition tests it; for slots 3 and 4 no sub-button appears.
        GameManager.Instance.bottomUiMenu.ActiveMainPop(this.slotNum);
        SubBtnTweenPosition();
    }

    public void SubBtnTweenPosition()
    {
        //투자 파트 SubBtn 없을 때
        if( tempNum == 3 || tempNum == 4 )
        {
            return;
        }

        //만약 보여지는 상태이면 끄지 않는다
        if( SubBtn.activeSelf )
        {
            return;
        }

        // Position and colour tweens are rewound and restarted together, so the sub-button slides
        // and fades in from its start state each time it reappears.
        SubBtn.SetActive(true);
        TP.ResetToBeginning();
        TP.enabled = true;

        TC.ResetToBeginning();
        TC.enabled = true;
    }

    public void DisableSubBtn()
    {
        // The button whose slot was just chosen keeps its sub-button; every other button hides its
        // own.
        if( tempNum == slotNum )
        {
            return;
        }

        //만약 보여지는 상태이면 끈다
        if( SubBtn.activeSelf )
        {
            SubBtn.SetActive(false);
        }
    }


    /// <summary>
    /// Opens only the main popup at this slot's index in the menu's MainPopList, closing any other
    /// open one, and replays the scale tween on its "Pop" child; an already open popup returns
    /// early, so a repeat press does not restart the animation.
    /// </summary>
    public void ActiveMainPop()
    {
        List<GameObject> obj = GameManager.Instance.bottomUiMenu.MainPopList;

        //만약 보여지는 상태이면 꺼지지 않는다
        if( obj[slotNum].activeSelf )
        {
            return;
        }

        //보여지는 팝업이 있을 때 실행
        for( int i = 0 ; i < obj.Count ; i++ )
        {

            //보여지는 상태이면 끈다
            if( obj[i].activeSelf )
            {
                obj[i].SetActive(false);
            }

        }

        obj[slotNum].SetActive(true);
        TweenScale TS = obj[slotNum].transform.Find("Pop").GetComponent<TweenScale>();
        TS.ResetToBeginning();
        TS.enabled = true;
    }

}
