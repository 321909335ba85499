using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 건물 테이블: 15개 건물의 113개 층 (Resources/BuildingData), 키 "0".."n-1"
/// </summary>
public class BuildingData : MonoBehaviour
{
    public Dictionary<string, BuildingInfo> table = new Dictionary<string, BuildingInfo>();

    public void LoadTableFormAssetsFolder()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("BuildingData");
        table = JsonReader.Deserialize<Dictionary<string, BuildingInfo>>(textAsset.text);

        GameManager.Instance.buildingData = this;
    }
}
