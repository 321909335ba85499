/*
 * Collects the training slots under Grid, labels the popup, and keeps every slot's tint current by
 * calling BuyChk every two seconds while the popup is enabled. Start registers this object as
 * GameManager.Instance.traningPop, which the slots use to refresh each other.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class TraningPop : MonoBehaviour
{
    private TextData textData;

    public List<GameObject> btnSlotList = new List<GameObject>();

    public GameObject Grid;

    public UILabel LabelTitle;
    public UILabel LabelExplantion;

    private void Awake()
    {
        Transform[] children = Grid.GetComponentsInChildren<Transform>(true);

        for (int i = 0; i < children.Length; i++)
        {
            // Touch money slots are added first so that index 0 is the touch money slot, which
            // BuyChk and BtnLockChk treat specially.
            if (children[i].CompareTag("ClickMoneySlot"))
            {
                btnSlotList.Add(children[i].gameObject);
            }
        }
        for (int i = 0; i < children.Length; i++)
        {
            if (children[i].CompareTag("Slot"))
            {
                btnSlotList.Add(children[i].gameObject);
            }
        }

        int slotIndex = 0;
        // Dancer slots start at index 1, so each gets slotNum i - 1. With four entries, indices 1
        // to 3 become dancers 0 to 2.
        for (int i = 1; i < btnSlotList.Count; i++)
        {
            btnSlotList[i].GetComponent<TraningBtnSlot>().slotNum = slotIndex;
            slotIndex++;
        }
    }

    private void OnEnable()
    {
        // Unity stops coroutines when the object is deactivated, so each enable starts the loop
        // again.
        StartCoroutine("BuyChkCoru");
    }

    void Start()
    {
        textData = GameManager.Instance.textData;
        GameManager.Instance.traningPop = this;

        LabelTitle.text = textData.Texts[4].text;
        LabelExplantion.text = textData.Texts[27].text;
    }

    public void BtnLockChk()
    {
        for (int i = 0; i < btnSlotList.Count; i++)
        {
            if (i == 0)
            {
                continue;
            }

            btnSlotList[i].GetComponent<TraningBtnSlot>().LockChk();
        }
    }

    IEnumerator BuyChkCoru()
    {
        while (true)
        {
            BuyChk();

            yield return new WaitForSeconds(2.0f);
        }
    }

    public void BuyChk()
    {
        btnSlotList[0].GetComponent<BottomUiTouchMoneySlot>().BuyChk();

        for (int i = 1; i < btnSlotList.Count; i++)
        {
            btnSlotList[i].GetComponent<TraningBtnSlot>().BuyChk();
        }
    }
}
