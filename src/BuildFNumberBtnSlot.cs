/*
 * Drives one floor button of a building. On enable it copies that floor's number, price and income
 * from buildingInfoList and shows either the unlock price or, once bought, the income. Each frame
 * it picks a sprite for owned, affordable or unaffordable. Buying deducts the price, marks the
 * floor bought, unlocks the next floor button, recomputes building income on topUi and opens the
 * unlock popup.
 */
using UnityEngine;

public class BuildFNumberBtnSlot : MonoBehaviour
{
	private TextData textData;

	public GameObject BuyVerObj;
	public GameObject PriceVerObj;

	public UISprite SpriteBack;

	public int slotNum;

	public int fNumber;
	public decimal price;
	public int value;


	public UILabel LabelF;
	public UILabel LabelPrice;
	public UILabel LabelPriceText;

	void OnEnable()
	{
		if (textData == null)
		{
			textData = GameManager.Instance.textData;
		}

		BuildingInfo bI = GameManager.Instance.buildingInfoList[slotNum];

		fNumber = bI.FNumber;
		price = bI.price;
		// The income is truncated to int, so any fraction is dropped from the displayed value.
		value = (int)bI.value;

		ViewInfo();
	}

	public void ViewInfo()
	{
		BuildingInfo bI = GameManager.Instance.buildingInfoList[slotNum];

		LabelPriceText.text = textData.Texts[56].text;
		LabelF.text = fNumber.ToString() + "F";

		if (bI.buyChk)
		{
			//구매함
			BuyVerObj.SetActive(false);
			PriceVerObj.SetActive(true);

			LabelPrice.text = value.ToString("n0");
		}
		else
		{
			//구매안함
			BuyVerObj.SetActive(true);
			PriceVerObj.SetActive(false);

			LabelPrice.text = price.ToString("n0");
		}
	}

	void Update()
	{
		decimal money = GameManager.Instance.gameInfo.money;
		// Owned takes precedence over affordability; the sprite is assigned only when it differs,
		// to avoid resetting it every frame.
		if (GameManager.Instance.buildingInfoList[slotNum].buyChk)
		{
			if (SpriteBack.spriteName != "BuildUpgradeBtnON")
				SpriteBack.spriteName = "BuildUpgradeBtnON";
		}
		else if (money >= price)
		{
			if (SpriteBack.spriteName != "BuildUpgradeBtn")
				SpriteBack.spriteName = "BuildUpgradeBtn";
		}
		else
		{
			if (SpriteBack.spriteName != "BuildUpgradeBtnOFF")
				SpriteBack.spriteName = "BuildUpgradeBtnOFF";
		}
	}

	public void BuyBtn()
	{
		BuildingInfo bI = GameManager.Instance.buildingInfoList[slotNum];
		decimal money = GameManager.Instance.gameInfo.money;

		if (bI.buyChk)
		{
			Debug.Log("이미 구매함");
			return;
		}

		if (money < price)
			return;
		

		//★ 돈 소모
		GameManager.Instance.gameInfo.money -= bI.price;
		GameManager.Instance.resourceView.ViewInfo();
		GameManager.Instance.resourceView.MoneyIconTweenEff();
		GameManager.Instance.resourceView.MoneyTweenEff();

		//★ 구매처리
		GameManager.Instance.buildingInfoList[slotNum].buyChk = true;

		ViewInfo();


		GameObject Par = transform.parent.gameObject;
		string Par_Name = Par.name;
		// The parent's name must hold a number from its ninth character on; e.g. a 3 there gives
		// buildNum 2. int.Parse throws if that part is not a number.
		int buildNum = int.Parse(Par_Name.Substring(8)) -1;

		//★ 상위 F번호도 활성화
		GameManager.Instance.buildingManager.ActiveFNumberBtn(buildNum);

		//★ 건물 총수익 재계산
		GameManager.Instance.topUi.CalBuildingGetPrice();
		//★ 종합운영 텍스트 재표시
		GameManager.Instance.topUi.ViewTraningValue();

		//★ 해금 완료팝
		GameManager.Instance.buildingManager.ActiveBuildingBuyViewPop(slotNum);
			
    }

}
