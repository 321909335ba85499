/*
 * Fills the investment table from the InvestData JSON resource, keyed by row, then registers
 * itself as GameManager.Instance.investData so other code can read the table.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 투자 테이블: 주식 25개 (Resources/InvestData), 키 "0".."n-1"
/// </summary>
public class InvestData : MonoBehaviour
{
    public Dictionary<string, InvestInfo> table = new Dictionary<string, InvestInfo>();

    public void LoadTableFormAssetsFolder()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("InvestData");
        table = JsonReader.Deserialize<Dictionary<string, InvestInfo>>(textAsset.text);

        GameManager.Instance.investData = this;
    }
}
