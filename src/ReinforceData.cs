using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 강화 테이블: 강화항목 7개 x 11행 (레벨 0..10) (Resources/ReinforceData), 키 "0".."n-1"
/// </summary>
public class ReinforceData : MonoBehaviour
{
    public Dictionary<string, ReinforceInfo> table = new Dictionary<string, ReinforceInfo>();

    public void LoadTableFormAssetsFolder()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("ReinforceData");
        table = JsonReader.Deserialize<Dictionary<string, ReinforceInfo>>(textAsset.text);

        GameManager.Instance.reinforceData = this;
    }
}
