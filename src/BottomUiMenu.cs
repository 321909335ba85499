/*
 * Builds the bottom navigation. Awake gathers the "Ui"-tagged buttons under GridMainBtn and the
 * "Pop"-tagged popups under Panel_MainPop in hierarchy order, numbering each button's slotNum by
 * its position. Start registers this menu with GameManager and labels the buttons from consecutive
 * text entries. ActiveMainPop is the shared entry point that the buttons call to switch sections.
 */
using System.Collections.Generic;
using UnityEngine;

public class BottomUiMenu : MonoBehaviour
{
    TextData textData;

    public GameObject GridMainBtn;
    public GameObject Panel_MainPop;

    public List<GameObject> BottomBtnList = new List<GameObject>();
    public List<GameObject> MainPopList = new List<GameObject>();

    private void Awake()
    {
        int count = 0;
        Transform[] Slotslist = GridMainBtn.GetComponentsInChildren<Transform>(true);
        foreach (Transform item in Slotslist)
        {
            if( !item.CompareTag("Ui") )
                continue;
                
            BottomBtnList.Add(item.gameObject);
            // Every Ui-tagged object needs a BottomUiBtn; slotNum comes from the running count, so
            // untagged objects leave no gaps in the numbering.
            BottomBtnList[count].GetComponent<BottomUiBtn>().slotNum = count;
            count++;
        }

        Slotslist = Panel_MainPop.GetComponentsInChildren<Transform>(true);
        foreach (Transform item in Slotslist)
        {
            if( !item.CompareTag("Pop") )
                continue;

            MainPopList.Add(item.gameObject);
        }



    }

    private void Start()
    {
        textData = GameManager.Instance.textData;

        GameManager.Instance.bottomUiMenu = this;
        for( int i = 0 ; i < BottomBtnList.Count ; i++ )
        {
            UILabel label = BottomBtnList[i].transform.Find("Label").GetComponent<UILabel>();
            // Button i takes text entry 4 + i; for example, the third button uses entry 6.
            label.text = textData.Texts[4+i].text;
        }
        
    }

    public void ActiveMainPop(int slotNum)
    {

        // Only slot 4 has its main popup opened here; for every other slot this method opens none.
        if( slotNum == 4 )
        {
            MainPopList[slotNum].SetActive(true);

        }

        //각 버튼의 태그를 누른 녀석의 태그로 바꾸고 (택스트에서 켜지는 함수 실행시)
        for( int i = 0 ; i < BottomBtnList.Count ; i++ )
        {
            // tempNum is written to each button before DisableSubBtn runs on it, because
            // DisableSubBtn compares tempNum with slotNum.
            BottomBtnList[i].GetComponent<BottomUiBtn>().tempNum = slotNum;
            BottomBtnList[i].GetComponent<BottomUiBtn>().DisableSubBtn();
        }

        GameManager.Instance.cameraPos.SetCameraPos(slotNum);

    }


}
