/*
 * Investment popup. Awake numbers its Slot-tagged children in hierarchy order as InvestBtnSlot
 * indices, then deactivates the popup so it starts hidden. Each activation starts a coroutine that
 * recolours every slot's buy button at once and then every two seconds. Start registers the popup
 * with GameManager and sets its title texts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InvestPop : MonoBehaviour {

    TextData textData;

    public GameObject Grid;
    public UILabel LabelTitle;
    public UILabel LabelExplantion;

    public List<GameObject> btnSlotList = new List<GameObject>();

    private void Awake()
    {
        int count = 0;
        Transform[] Slotslist = Grid.GetComponentsInChildren<Transform>(true);
        foreach (Transform item in Slotslist)
        {
            if( !item.CompareTag("Slot") )
                continue;
                
            btnSlotList.Add(item.gameObject);
            btnSlotList[count].GetComponent<InvestBtnSlot>().slotNum = count;
            count++;
        }

        // Because the popup is deactivated here, Start runs only when it is first opened, and
        // GameManager.investPop stays unset until then.
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // Unity stops an object's coroutines when it is deactivated, so each opening starts one
        // fresh loop instead of stacking them.
        StartCoroutine("BuyChkCoru");
    }
    
    // Use this for initialization
    void Start ()
    {
        GameManager.Instance.investPop = this;
        textData = GameManager.Instance.textData;
        LabelTitle.text = textData.Texts[6].text;
        LabelExplantion.text = textData.Texts[68].text;

    }

    IEnumerator BuyChkCoru()
    {
        while(true)
        {
            BuyChk();
            yield return new WaitForSeconds(2.0f);
        }
    }

    public void BuyChk()
    {
        for( int i = 0 ; i < btnSlotList.Count ; i++ )
        {
            btnSlotList[i].GetComponent<InvestBtnSlot>().BuyChk();
        }
    }
}
