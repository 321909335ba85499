using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 게임 씬 텍스트 테이블 (Resources/TextData). Texts[i] 는 "i" 행.
/// </summary>
public class TextData : MonoBehaviour
{
    public List<TextInfo> Texts = new List<TextInfo>();

    public void LoadTableFormAssetsFolder()
    {
        Texts = LoadTexts("TextData");

        GameManager.Instance.textData = this;
    }

    /// <summary>
    /// A text table's rows by position: they go in by their keys "0" up to Count-1.
    /// </summary>
    public static List<TextInfo> LoadTexts(string resource)
    {
        TextAsset textAsset = Resources.Load<TextAsset>(resource);
        Dictionary<string, TextInfo> table = JsonReader.Deserialize<Dictionary<string, TextInfo>>(textAsset.text);

        List<TextInfo> texts = new List<TextInfo>();
        for (int i = 0; i < table.Count; i++)
        {
            texts.Add(table[i.ToString()]);
        }
        return texts;
    }
}
