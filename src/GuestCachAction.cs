/*
 * Restarts a position, scale and colour tween each time the object is enabled, playing a sound if
 * sound is on. GiveDancePrice adds the dance price to money, grants one experience point, plays
 * the resource UI effects and deactivates the object.
 */
using UnityEngine;

public class GuestCachAction : MonoBehaviour
{
    private TweenPosition TP;
    private TweenScale TS;
    private TweenColor TC;

    private void OnEnable()
    {
        if (GameManager.Instance.gameInfo.soundFlag)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

        if (TP == null)
        {
            TP = gameObject.GetComponent<TweenPosition>();
        }

        if (TS == null)
        {
            TS = gameObject.GetComponent<TweenScale>();
        }

        if (TC == null)
        {
            TC = gameObject.GetComponent<TweenColor>();
        }

        this.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        TP.from = new Vector3(0, 0, 0);
        // Subtracting the parent's local position fixes the end point at (-96, 592) in the
        // grandparent's space for an unrotated, unscaled parent. For example, a parent at (100,
        // -200) gives (-196, 792).
        TP.to = new Vector3(-96, 592f, 0) - transform.parent.localPosition;
        TP.ResetToBeginning();
        TP.enabled = true;

        TS.ResetToBeginning();
        TS.enabled = true;

        TC.ResetToBeginning();
        TC.enabled = true;
    }

    public void GiveDancePrice()
    {
        // The n0 format rounds to a whole number with group separators, and decimal.Parse reads it
        // back under the same culture. For example, 1234.6 becomes "1,235", then 1235.
        string priceText = GameManager.Instance.topUi.dancePrice.ToString("n0");
        decimal price = decimal.Parse(priceText);
        GameManager.Instance.gameInfo.money += price;
        GameManager.Instance.resourceView.ViewInfo();
        GameManager.Instance.resourceView.MoneyIconTweenEff();
        GameManager.Instance.resourceView.MoneyTweenEff();

        GameManager.Instance.exp.ExpUp(1);
        GameManager.Instance.touchMoneyAction.GetMoneyLabelEff(1);
        this.gameObject.SetActive(false);
    }
}
