// Issue 5: tapping for money (J5), fever time (J6), guests and their tips (J13), experience and
// level-up (J14), through the example's typed commands, and the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

public class TapFeverGuestTests
{
    static GameManager G { get { return GameManager.Instance; } }

    /// <summary>A new user hires the first dancer from the training pop, so tips pay a dance price of 1.</summary>
    static void HireFirstDancer()
    {
        G.gameInfo.money = 100;
        TestGame.Run("click UI/BottomUi/GridMainBtn/Btn0 ButtonClick", "click UI/BottomUi/GridMainBtn/Btn0 ActiveMainPop", "wait 0.1",
            "click UI/Panel_MainPop/MainPop0/Pop/Grid/Dancer1 BuyBtn", "click UI/Panel_MainPop/MainPop0 CloseGameObj", "wait 0.5");
        Assert.Equal(1m, G.topUi.dancePrice);
    }

    [Fact]
    public void TapPaysTheTouchPricePerCoinWithExpGaugeAndLabel()
    {
        TestGame.Login("tapplayer");
        G.topUi.touchPrice = 5;
        string shown = TestGame.Run("tap", "wait 1", "show UI/TopUi/Money", "show UI/Piver", "show UI/TouchMoney/LabelEffs");
        // One tap spawns two coins, each paying the touch price, 1 exp and 1 gauge point.
        Assert.Contains("MoneyLabel: 10", shown);
        Assert.Contains("LabelPer: 2%", shown);
        Assert.Contains("LabelEff1: +5", shown);
        Assert.Equal(2m, G.gameInfo.exp);
    }

    [Fact]
    public void FullGaugeStartsFeverThatDoublesTheTouchPriceUntilItDrains()
    {
        TestGame.Login("feverplayer");
        Light light = GameObject.Find("Directional light").GetComponent<Light>();
        Color original = light.color;
        G.gameInfo.piverPer = 99;
        string shown = TestGame.Run("tap", "wait 1", "show UI/Piver", "tap", "wait 1", "show UI/TouchMoney/LabelEffs");
        Assert.Contains("LabelPer: FEVER TIME!", shown);
        Assert.Contains("PiverTimeEff/LabelDanceName: Duke", shown);
        Assert.Contains("LabelBouusText: FEVER BONUS", shown);
        Assert.Contains("+2", shown);
        Assert.NotEqual(original, light.color);

        // Reinforce slot 3's 10 seconds drain the gauge; then the price, banner and light come back.
        shown = TestGame.Run("wait 10", "show UI/Piver");
        Assert.Contains("LabelPer: 0%", shown);
        Assert.DoesNotContain("FEVER", shown);
        Assert.DoesNotContain("+2", TestGame.Run("tap", "wait 1", "show UI/TouchMoney/LabelEffs"));
        Assert.Equal(1m, G.topUi.touchPrice);
        Assert.Equal(original, light.color);
    }

    [Fact]
    public void TapDuringFeverPaysDoubleAndFillsNothing()
    {
        TestGame.Login("fevertapplayer");
        G.gameInfo.piverPer = 99;
        TestGame.Run("tap", "wait 1");
        Assert.True(G.touchMoneyPiver.piverFlag);
        float gauge = G.gameInfo.piverPer;
        decimal money = G.gameInfo.money;
        TestGame.Run("tap", "wait 0.6");
        // Only the drain (steps of cap 100 / 10 s) moved the gauge: the two coins added nothing.
        Assert.True(G.gameInfo.piverPer <= gauge && G.gameInfo.piverPer % 10f == 0f);
        Assert.Equal(money + 4, G.gameInfo.money);
    }

    [Fact]
    public void FeverCoinsFromWatchingGuestsPayTheDancePrice()
    {
        TestGame.Login("fevercoinplayer");
        HireFirstDancer();
        GuestManager guests = G.guestManager;
        for (int i = 0; i < 120 && !guests.guestList.Any(g => g.activeSelf && g.GetComponent<GuestAction>().viewflag); i++) TestGame.Run("wait 1");
        decimal money = G.gameInfo.money, exp = G.gameInfo.exp;
        G.touchMoneyPiver.CalPiverGauge(100);
        bool coinFlew = false;
        for (int i = 0; i < 30; i++)
        {
            TestGame.Run("wait 0.1");
            coinFlew |= G.touchMoneyPiver.PiverPriceEffList.Any(c => c.activeSelf);
        }
        Assert.True(coinFlew);
        // Every coin, fever or tip, pays the dance price of 1 and 1 exp.
        Assert.True(G.gameInfo.exp > exp);
        Assert.Equal(money + (G.gameInfo.exp - exp), G.gameInfo.money);
    }

    [Fact]
    public void GuestsComeWatchTipAndFreeTheirPoints()
    {
        TestGame.Login("guestplayer");
        HireFirstDancer();
        decimal money = G.gameInfo.money, exp = G.gameInfo.exp;
        string shown = TestGame.Run("wait 120", "show UI/TopUi/Money");
        decimal tips = G.gameInfo.exp - exp;
        Assert.True(tips > 0);
        Assert.Contains("MoneyLabel: " + (money + tips).ToString("n0"), shown);
        // A viewer point is taken exactly while a guest is still bound for it; leavers freed theirs.
        GuestManager guests = G.guestManager;
        for (int i = 0; i < guests.ViewerPosFlagList.Count; i++)
            Assert.Equal(guests.ViewerPosFlagList[i], guests.guestList.Select(g => g.GetComponent<GuestAction>())
                .Any(g => g.gameObject.activeSelf && g.viewPosNum == i && g.currentPos == guests.ViewerPosList[i]));
    }

    [Fact]
    public void FullViewerRowSendsGuestsPast()
    {
        TestGame.Login("fullrowplayer");
        GuestManager guests = G.guestManager;
        guests.StopCoroutine("SetGuestCoru"); // no other guest comes, so the pooled one is not sent again
        foreach (GameObject sent in guests.guestList) sent.SetActive(false); // nor do guests sent during the login free a point
        for (int i = 0; i < guests.ViewerPosFlagList.Count; i++) guests.ViewerPosFlagList[i] = true;
        GameObject go = guests.guestList.First(g => !g.activeSelf);
        GuestAction guest = go.GetComponent<GuestAction>();
        go.SetActive(true);
        TestGame.Run("wait 1");
        Assert.Contains(guest.state, new[] { GuestAction.State.걷기_지나감, GuestAction.State.뛰기_지나감 });
        TestGame.Run("wait 30");
        Assert.False(go.activeSelf);
        Assert.False(guest.viewflag);
        Assert.All(guests.ViewerPosFlagList, taken => Assert.True(taken));

        // An exit straight ahead along z, at the start's x, is walked to as well.
        guests.startPosList[0] = guests.startPosList[1] = new Vector3(20, 0, -20);
        guests.finishPosList[0] = guests.finishPosList[1] = new Vector3(20, 0, 20);
        go.SetActive(true);
        TestGame.Run("wait 30");
        Assert.False(go.activeSelf);
    }

    [Fact]
    public void AWatchingGuestsCashComesEveryThreeToFiveSeconds()
    {
        TestGame.Login("tipintervalplayer");
        GuestUi slot = G.guestManager.guestUiList[0].GetComponent<GuestUi>();
        slot.gameObject.SetActive(false);
        slot.SpriteCash.SetActive(false);
        slot.gameObject.SetActive(true);
        bool paid = false;
        for (int i = 0; i < 55 && !paid; i++)
        {
            TestGame.Run("wait 0.1");
            paid = slot.SpriteCash.activeSelf;
        }
        Assert.True(paid);
    }

    [Fact]
    public void LevelUpGrantsTheRewardReportsTheLevelAndSavesIt()
    {
        TestGame.Login("levelupplayer");
        G.gameInfo.exp = 999;
        string shown = null;
        string log = TestGame.Console(() => shown = TestGame.Run("tap", "wait 1", "show UI/LevelUpPop", "show UI/TopUi"));
        Assert.Contains("LabelTitle: LV.2", shown);
        // Touch price 1 x 1000 + dance price 0 x 20, and the two coins of the tap.
        Assert.Contains("LabelMoney: +1,000", shown);
        Assert.Contains("levelLabel: 2", shown);
        Assert.Contains("MoneyLabel: 1,002", shown);
        Assert.Contains("score 2 reported", log);

        TestGame.Login("levelupplayer");
        Assert.Equal(2, G.gameInfo.level);
    }
}
