/// <summary>
/// 무희 등장 팝업 대사 (talkNum 0 : 플레이어, 1 : 무희)
/// </summary>
public class DancerBuyPopInfo
{
    public int talkNum;
    public string text = string.Empty;
}
