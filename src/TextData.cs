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
        TextAsset textAsset = Resources.Load<TextAsset>("TextData");
        Dictionary<string, TextInfo> table = JsonReader.Deserialize<Dictionary<string, TextInfo>>(textAsset.text);

        // Texts is indexed by position, so the rows go in by their keys "0" up to Count-1.
        Texts.Clear();
        for (int i = 0; i < table.Count; i++)
        {
            Texts.Add(table[i.ToString()]);
        }

        GameManager.Instance.textData = this;
    }
}
