using UnityEngine;

public class ResourceView : MonoBehaviour {

	public UISprite SpriteMoneyIcon;	// 돈을 벌었을 때 반짝거리는 이펙트 효과에 쓰일 스프라이트.
	public UILabel MoneyLabel;

	public void Start() {
		// This registers with GameManager so income code can call ViewInfo and the tween methods.
		GameManager.Instance.resourceView = this;
		ViewInfo ();
	}
	
	public void ViewInfo() {
		// The "n0" format prints the amount with group separators and no decimals, for example
		// 1234567 as 1,234,567.
		MoneyLabel.text = GameManager.Instance.gameInfo.money.ToString("n0");
	}
	
	
	// 수입 증가시 UILabel의 스케일을 조절하는 Tween이펙트 재생..
	public void MoneyTweenEff() {
		TweenScale moneyTweenS = MoneyLabel.GetComponent<TweenScale>();
		// Rewinding first lets a new income replay the pulse even while the last one is still
		// running.
		moneyTweenS.ResetToBeginning();
		moneyTweenS.enabled = true;
	}
	
	// 수입 버튼 UI이미지의 스케일과 색상을 조절하는 Tween이펙트 재생..
	public void MoneyIconTweenEff() {
		TweenScale iconTweenS = SpriteMoneyIcon.GetComponent<TweenScale>();
		iconTweenS.ResetToBeginning();
		iconTweenS.enabled = true;
		TweenColor iconTweenC = SpriteMoneyIcon.GetComponent<TweenColor>();
		iconTweenC.ResetToBeginning();
		iconTweenC.enabled = true;
	}

} // class ResourceView
