using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 로그인 씬 텍스트 테이블 (Resources/LoginTextData). NetworkManagerEX 와 같은 오브젝트에 붙는다.
/// </summary>
public class LoginTextData : MonoBehaviour
{
    public List<TextInfo> Texts = new List<TextInfo>();

    // Loaded in Awake, so LoginManager.Start finds the texts filled.
    void Awake()
    {
        LoadTableFormAssetsFolder();
    }

    public void LoadTableFormAssetsFolder()
    {
        Texts = TextData.LoadTexts("LoginTextData");
    }
}
