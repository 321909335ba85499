/// <summary>
/// 무희 정보: 무희마다 101행 (level 0 = 고용 전, 1..100)
/// </summary>
public class DancerInfo
{
    public string name = string.Empty;
    public int level;
    public string explanation = string.Empty;
    /// <summary>
    /// Price of reaching this level; the shop reads the row after the current level.
    /// </summary>
    public decimal price;
    public long danceValue;
    public long salaryValue;
}
