/// <summary>
/// 텍스트 한 줄 (TextData, LoginTextData 의 행)
/// </summary>
public class TextInfo
{
    public string text = string.Empty;
}
