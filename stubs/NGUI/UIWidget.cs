// Stand-in for NGUI's UIWidget, UILabel and UISprite: the widget state the scripts set (colour, pivot,
// text, sprite name, fill amount); nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { Left, Center, Right }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    float fill = 1f;

    public string spriteName = "";

    /// <summary>The filled part of the sprite, kept between 0 and 1.</summary>
    public float fillAmount
    {
        get { return fill; }
        set { fill = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }
}
