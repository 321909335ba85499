/*
 * Keeps five "can buy" markers on the bottom menu in step with the player's money. Awake collects
 * every descendant of BuyGridMainBtn tagged BuyChk, inactive ones included, in hierarchy order and
 * hides them. A coroutine started in Start re-evaluates all of them every two seconds. Marker
 * indices 0 to 4 belong to the training, reinforce, invest, building and supply checks in that
 * order, so the tagged objects' hierarchy order must match. Each check reads shared state from
 * GameManager and stops at the first affordable item, leaving its marker shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BottomUiBuyChk : MonoBehaviour 
{
    public GameObject BuyGridMainBtn;
    public List<GameObject> BuyChkLableIist = new List<GameObject>();

    private void Awake()
    {
        Transform[] Slotslist = BuyGridMainBtn.GetComponentsInChildren<Transform>(true);
        foreach (Transform item in Slotslist)
        {
            if( !item.CompareTag("BuyChk") )
                continue;
            BuyChkLableIist.Add(item.gameObject);
            item.gameObject.SetActive(false);
        }
    }

    private void Start()
    {
        StartCoroutine("BuyChkCoru");
    }

    /// <summary>
    /// Waits before the first pass, so the markers stay hidden for the first two seconds; the loop
    /// runs for as long as this object stays active.
    /// </summary>
    public IEnumerator BuyChkCoru()
    {
        while (true)
        {
            yield return new WaitForSeconds(2.0f);
            TraningBuyChk();
            ReinforceBuyChk();
            InvestBuyChk();
            BuildingBuyChk();
            SupplyViewChk(); 
        }
    }

    //트레이닝
    public void TraningBuyChk()
    {
        // Level is compared with Count - 1 so that level + 1 is a valid index; at the last level
        // the touch upgrade cannot be bought.
        if( GameManager.Instance.TouchMoneyInfoLevel < GameManager.Instance.TouchMoneyInfoList.Count - 1 )
        {
            if( GameManager.Instance.gameInfo.money < GameManager.Instance.TouchMoneyInfoList[GameManager.Instance.TouchMoneyInfoLevel+1].price )
            {
                BuyChkLableIist[0].SetActive(false);
            }

            else
            {
            	BuyChkLableIist[0].SetActive(true);
                // Returning here skips the dancer loop, so an affordable touch upgrade on its own
                // keeps marker 0 on.
                return;
            }
        }


        else
        {
           	BuyChkLableIist[0].SetActive(false);
        }
        

        // Each unaffordable dancer turns marker 0 off and the first affordable one turns it on and
        // ends the loop, so the marker ends on if any dancer's next level is affordable. Example:
        // with 500 money and next prices of 800 then 300, it goes off, then on.
        for( int i = 0 ; i < GameManager.Instance.dancerInfoDic.Count ; i++ )
        {
            int level = GameManager.Instance.dancerLevelList[i];
            List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic[i];

            if( level < dancerInfoList.Count - 1 )
            {
                decimal price = dancerInfoList[level+1].price;
                decimal money = GameManager.Instance.gameInfo.money;
                		
                if( money < price )
                {
                    BuyChkLableIist[0].SetActive(false);
                }

                else
                {
                    BuyChkLableIist[0].SetActive(true);
                    break;
                }
            }

        }

    }


    //강화
    public void ReinforceBuyChk()
    {
		for( int i = 0 ; i < GameManager.Instance.reinforceManager.ReinforceList.Count ; i++ )
        {
            int level = GameManager.Instance.reinforceLevelList[i];
            List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[i];


            // A maxed slot turns marker 1 off but the loop continues, so a later affordable slot
            // still turns it on.
            if( level >= reinforceInfoList.Count - 1 )
            {
                BuyChkLableIist[1].SetActive(false);
                continue;
            }

            else
            {
                decimal price = reinforceInfoList[level+1].price;
                decimal money = GameManager.Instance.gameInfo.money;
                        
                if( money < price )
                {
                    BuyChkLableIist[1].SetActive(false);
                }

                else
                {
                    BuyChkLableIist[1].SetActive(true);
                    break;
                }
            }

        }
    }

    //투자
    public void InvestBuyChk()
    {
        for( int i = 0 ; i < GameManager.Instance.investInfoList.Count ; i++ )
        {
            // A currentPrice above zero means the asset is already held and cannot be bought
            // again; only unheld assets are priced, at firstPrice.
            if( GameManager.Instance.investInfoList[i].currentPrice > 0 )
            {
                BuyChkLableIist[2].SetActive(false);
                continue;
            }

            else
            {
                decimal price = GameManager.Instance.investInfoList[i].firstPrice;
                decimal money = GameManager.Instance.gameInfo.money;
                
                if( money < price )
                {
                    BuyChkLableIist[2].SetActive(false);
                }

                else
                {
                    BuyChkLableIist[2].SetActive(true);
                    break;
                }

            }

        }
    }

    //건물
    public void BuildingBuyChk()
    {

        for( int i = 0 ; i < GameManager.Instance.buildingInfoList.Count ; i++ )
        {
            // buyChk true means the building is already owned, which counts as not buyable.
            bool buyChk = GameManager.Instance.buildingInfoList[i].buyChk;
            
            if( buyChk )
            {
                BuyChkLableIist[3].SetActive(false);
            }

            else
            {
                decimal price = GameManager.Instance.buildingInfoList[i].price;
                decimal money = GameManager.Instance.gameInfo.money;
                        
                if( money < price )
                {
                    BuyChkLableIist[3].SetActive(false);
                }

                else
                {
                    BuyChkLableIist[3].SetActive(true);
                    break;
                }
            }

        }


    }

    //보급
    public void SupplyViewChk()
    {
        // Marker 4 follows the ad manager's countdown, not money: it shows once waitTime is zero
        // or less.
        if( GameManager.Instance.adsManager.waitTime > 0 )
        {
            BuyChkLableIist[4].SetActive(false);
        }

        else
        {
            BuyChkLableIist[4].SetActive(true);
        }
    }
}
