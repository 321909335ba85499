/*
 * Upgrade popup. Awake numbers its Slot-tagged children in hierarchy order as ReinforceBtnSlot
 * indices. Start registers the popup with GameManager and sets the title texts. Each enable starts
 * a coroutine that recolours every slot at once and then every two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReinforcePop : MonoBehaviour
{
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
            // Each Slot-tagged object needs a ReinforceBtnSlot, and its index is used as the key
            // into reinforceInfoDic and reinforceLevelList, so slot order must match the data
            // order.
            btnSlotList[count].GetComponent<ReinforceBtnSlot>().slotNum = count;
            count++;
        }
    }

    void OnEnable()
    {
        // Unity stops coroutines when the object is deactivated, so each enable runs exactly one
        // fresh loop.
        StartCoroutine("BuyChkCoru");
    }
    
    // Use this for initialization
    void Start ()
    {
        textData = GameManager.Instance.textData;
        GameManager.Instance.reinforcePop = this;
        LabelTitle.text = textData.Texts[5].text;
        LabelExplantion.text = textData.Texts[30].text;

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
            btnSlotList[i].GetComponent<ReinforceBtnSlot>().BuyChk();
        }
    }
}
