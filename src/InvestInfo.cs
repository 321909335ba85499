/// <summary>
/// 투자(주식) 정보
/// </summary>
public class InvestInfo
{
    public string name = string.Empty;
    /// <summary>
    /// 0 while not held; otherwise the value the holding would sell for.
    /// </summary>
    public decimal currentPrice;
    /// <summary>
    /// Cost to buy, or what was paid for the holding.
    /// </summary>
    public decimal firstPrice;
    /// <summary>
    /// Seconds left until the next price move; restarts from maxTime.
    /// </summary>
    public float waitTime;
    public float maxTime;
}
