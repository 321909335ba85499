using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 무희 테이블: 무희 20명 x 101행 (Resources/DancerData), 키 "0".."n-1"
/// </summary>
public class DancerData : MonoBehaviour
{
    public Dictionary<string, DancerInfo> table = new Dictionary<string, DancerInfo>();

    public void LoadTableFormAssetsFolder()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("DancerData");
        table = JsonReader.Deserialize<Dictionary<string, DancerInfo>>(textAsset.text);

        GameManager.Instance.dancerData = this;
    }
}
