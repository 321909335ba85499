/*
 * Parses the TouchMoneyData JSON resource into the table. Registration on GameManager comes after
 * the parse, so a missing resource or bad JSON throws before the object is registered.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 터치머니 테이블: 레벨마다 한 행 (Resources/TouchMoneyData), 키 "0".."n-1"
/// </summary>
public class TouchMoneyData : MonoBehaviour
{
    public Dictionary<string, TouchMoneyInfo> table = new Dictionary<string, TouchMoneyInfo>();

    public void LoadTableFormAssetsFolder()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("TouchMoneyData");
        table = JsonReader.Deserialize<Dictionary<string, TouchMoneyInfo>>(textAsset.text);

        GameManager.Instance.touchMoneyData = this;
    }
}
