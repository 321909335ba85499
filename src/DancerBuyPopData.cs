using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 무희 등장 팝업 대사 테이블: 무희 19명 x 11줄 (Resources/DancerBuyPopData), 키 "0".."n-1"
/// </summary>
public class DancerBuyPopData : MonoBehaviour
{
    public Dictionary<string, DancerBuyPopInfo> table = new Dictionary<string, DancerBuyPopInfo>();

    public void LoadTableFormAssetsFolder()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("DancerBuyPopData");
        table = JsonReader.Deserialize<Dictionary<string, DancerBuyPopInfo>>(textAsset.text);

        GameManager.Instance.dancerBuyPopData = this;
    }
}
