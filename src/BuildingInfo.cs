/// <summary>
/// 건물 한 층의 정보 (FNumber 는 건물마다 1층부터)
/// </summary>
public class BuildingInfo
{
    public string name = string.Empty;
    public int FNumber;
    public decimal price;
    /// <summary>
    /// Rent this floor brings in on every payday once bought.
    /// </summary>
    public long value;
    /// <summary>
    /// Bought or not; not in the table, restored from the saved progress.
    /// </summary>
    public bool buyChk;
}
