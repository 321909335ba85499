// Issue 6: the tap-income upgrade (J7), dancers (J8), reinforce (J9), buildings (J10), invest (J11) and
// payday (J12), through the example's typed commands, and the rules they rest on.
using UnityEngine;
using Xunit;

public class EconomyTests
{
    /// <summary>
    /// Item grids of MainPop0, MainPop1 and MainPop2, which Open(0), Open(1) and Open(2) bring up.
    /// </summary>
    const string Training = "UI/Panel_MainPop/MainPop0/Pop/Grid/", Reinforce = "UI/Panel_MainPop/MainPop1/Pop/Grid/",
        Invest = "UI/Panel_MainPop/MainPop2/Pop/Grid/";

    /// <summary>
    /// Read on every use, so after a later Login it gives whatever instance GameManager.Instance
    /// holds then.
    /// </summary>
    static GameManager G { get { return GameManager.Instance; } }

    /// <summary>Bottom button n and its sub-button: opens MainPop n.</summary>
    static void Open(int n)
    {
        // Both handlers of the bottom button are clicked in order, then a tenth of a second passes
        // so the popup can show before the caller reads it.
        TestGame.Run("click UI/BottomUi/GridMainBtn/Btn" + n + " ButtonClick", "click UI/BottomUi/GridMainBtn/Btn" + n + " ActiveMainPop", "wait 0.1");
    }

    /// <summary>The building view, and building 1's floors.</summary>
    static string OpenFirstBuilding()
    {
        // The result is the joined "show" text of the floor list and the building info, which the
        // building tests search.
        return TestGame.Run("click UI/BottomUi/GridMainBtn/Btn3 ButtonClick", "wait 0.1", "click UI/PanelBuilding/BuildSlot1 ActiveBtn", "wait 0.1",
            "show UI/PanelBuildingUpgrade", "show UI/BuildInfoUi");
    }

    [Fact]
    public void TapIncomeUpgradeTakesItsPriceAndRaisesTheTouchPrice()
    {
        // Each test logs in under its own name; logging in again under the same name is how the
        // tests read back saved state.
        TestGame.Login("ecotap");
        G.gameInfo.money = 1000;
        Open(0);
        // From 1000 to 975, the first tap upgrade costs 25, and the row then offers level 3 at 40.
        string shown = TestGame.Run("click " + Training + "TouchMoneySlot BuyBtn", "wait 0.1", "show " + Training + "TouchMoneySlot", "show UI/TopUi");
        Assert.Contains("LabelLevel_Name: LV.2 Tap power", shown);
        Assert.Contains("LabelPrice: 40", shown);
        Assert.Contains("Tap: 2(+0%)", shown);
        Assert.Contains("MoneyLabel: 975", shown);
    }

    [Fact]
    public void HiredDancerDancesAndTierTwentyUnlocksTheNextWithItsDialogue()
    {
        TestGame.Login("ecodancer");
        G.gameInfo.money = 100000;
        // Before any hire, the first dancer's character is hidden.
        Assert.False(G.dancerManager.DancerCharacterList[0].activeSelf);
        Open(0);
        string shown = TestGame.Run("click " + Training + "Dancer1 BuyBtn", "wait 0.1", "show " + Training + "Dancer1", "show UI/TopUi");
        Assert.True(G.dancerManager.DancerCharacterList[0].activeSelf);
        Assert.Contains("Dancer1/LabelLevel_Name: LV.1 Duke", shown);
        Assert.Contains("Dance: +1(+0%)", shown);
        Assert.Contains("Wage: 1(-0%)", shown);
        // The first hire costs 100: 100,000 becomes 99,900.
        Assert.Contains("MoneyLabel: 99,900", shown);

        // Duke's tier 20 opens Mina's row; hiring her opens her dialogue, each click shows a line, the last closes it.
        G.dancerLevelList[0] = 19;
        // Setting level 19 makes this buy reach tier 20, which turns Mina's row from locked to a
        // hire button.
        Assert.Contains("UnlockBtn/LabelText: New dancer! Hire now", TestGame.Run("click " + Training + "Dancer1 BuyBtn", "wait 0.1", "show " + Training + "Dancer2"));
        // Hiring Mina opens her dialogue on its first line.
        shown = TestGame.Run("click " + Training + "Dancer2 BuyBtn", "wait 0.1", "show UI/DancerBuyPop");
        Assert.Contains("LabelName: Mina", shown);
        Assert.Contains("LabelText: Hi! I'm Mina. I heard you're hiring.", shown);
        Assert.True(G.dancerManager.DancerCharacterList[1].activeSelf);
        Assert.Contains("LabelText: That's right. What do you dance?", TestGame.Run("click UI/DancerBuyPop EnableTalkBox", "show UI/DancerBuyPop"));
        for (int i = 2; i < G.DancerBuyPopInfoDic[0].Count; i++) TestGame.Run("click UI/DancerBuyPop EnableTalkBox");
        Assert.True(G.dancerBuyPopManager.PanelFirstDancerBuyPop.activeSelf);
        // One click after the last line closes the dialogue.
        TestGame.Run("click UI/DancerBuyPop EnableTalkBox");
        Assert.False(G.dancerBuyPopManager.PanelFirstDancerBuyPop.activeSelf);
    }

    [Fact]
    public void ReinforceSuccessRaisesTheLevelFailureTakesThePriceAndBothAreSaved()
    {
        TestGame.Login("ecoreinforce");
        G.gameInfo.money = 1000;
        Open(1);
        // Level 0 succeeds at 100%.
        string shown = TestGame.Run("click " + Reinforce + "Reinforce0 BuyBtn", "wait 0.1", "click UI/ReinforceUpgradePop ReinforceBtn", "wait 0.1",
            "show UI/SuccessPop", "show " + Reinforce + "Reinforce0", "show UI/TopUi");
        Assert.Contains("LabelTitle: Upgrade succeeded!", shown);
        Assert.Contains("Reinforce0/LabelLevel_Name: LV.1 Tap bonus", shown);
        Assert.Contains("Tap: 1(+10%)", shown);
        // The first reinforce costs 200 (1000 to 800) and adds 10% to the tap value.
        Assert.Contains("MoneyLabel: 800", shown);

        // A roll above level 1's 90% fails: the price goes, the level stays.
        int seed = 0;
        // Finds the first seed whose first Range(0, 100) draw is above 90, then seeds with it
        // again so the next draw repeats that failing value; the test relies on the reinforce roll
        // being that next draw.
        do Random.InitState(++seed); while (Random.Range(0, 100) <= 90);
        Random.InitState(seed);
        shown = TestGame.Run("click UI/SuccessPop CloseGameObj", "click UI/ReinforceUpgradePop ReinforceBtn", "wait 1",
            "show UI/FailPop", "show " + Reinforce + "Reinforce0", "show UI/TopUi/Money");
        Assert.Contains("LabelMoney: -600", shown);
        Assert.Contains("LV.1 Tap bonus", shown);
        // The failure still takes level 1's price of 600: 800 becomes 200, and the level stays at
        // 1.
        Assert.Contains("MoneyLabel: 200", shown);

        TestGame.Login("ecoreinforce");
        // The level and the money after the failure are both read back by the new Login.
        Assert.Equal(1, G.reinforceLevelList[0]);
        Assert.Equal(200m, G.gameInfo.money);
    }

    [Fact]
    public void BuyingAFloorTakesItsPriceAndRaisesCompletionAndRent()
    {
        TestGame.Login("ecobuilding");
        G.gameInfo.money = 5000;
        string shown = OpenFirstBuilding();
        Assert.Contains("Building1/F1/LabelPrice: 1,000", shown);
        Assert.Contains("Building1/F4/LabelPrice: 1,400", shown);
        Assert.Contains("BuildInfoUi/LabelName: Corner Shop", shown);
        // Before any floor is bought the building earns 0.
        Assert.Contains("BuildInfoUi/LabelPriceValue: 0", shown);

        // Buys floor 1, reads its row, the info panel, the bought popup and the top bar, then
        // closes the popup and reopens the building list to read the slot's percentage.
        shown = TestGame.Run("click UI/PanelBuildingUpgrade/Building1/F1 BuyBtn", "wait 0.1", "show UI/PanelBuildingUpgrade/Building1/F1",
            "show UI/BuildInfoUi", "show UI/PanelBuildingBuyViewPop", "show UI/TopUi",
            "click UI/PanelBuildingBuyViewPop CloseGameObj", "click UI/BottomUi/GridMainBtn/Btn3 ButtonClick", "wait 0.1", "show UI/PanelBuilding");
        // A bought floor shows its rent instead of its price.
        Assert.Contains("F1/LabelPrice: 80", shown);
        Assert.Contains("BuildInfoUi/LabelPriceValue: 80", shown);
        Assert.Contains("LabelTitle: 'Corner Shop - 1 F' bought!", shown);
        Assert.Contains("Rent : 80", shown);
        // 5000 less floor 1's 1,000 leaves 4,000.
        Assert.Contains("MoneyLabel: 4,000", shown);
        Assert.Contains("LabelPer: 1% complete", shown);
        Assert.Contains("BuildSlot1/LabelPricePer: 25%", shown);
    }

    [Fact]
    public void StockBoughtMovesEveryMaxTimeAndSellsAtItsCurrentPrice()
    {
        TestGame.Login("ecoinvest");
        G.gameInfo.money = 1000;
        Open(2);
        string shown = TestGame.Run("click " + Invest + "Invest0 BuyBtn", "wait 0.1", "show " + Invest + "Invest0", "show UI/TopUi/Money");
        // Buying Sunny Foods takes 300, so 1000 becomes 700 and the row now offers to sell.
        Assert.Contains("LabelValue: Bought : 300 | [ffffff]Now : 300[-]", shown);
        Assert.Contains("LabelPrice: Sell", shown);
        Assert.Contains("MoneyLabel: 700", shown);

        // Sunny Foods' maxTime is 10 s: then it moves 1-5% up or 1-3% down.
        TestGame.Run("wait 10.5");
        decimal price = G.investInfoList[0].currentPrice;
        // After one move from 300, the bounds follow the stated range: 3% down gives 291, 5% up
        // gives 315.
        Assert.InRange(price, 291m, 315m);
        // A move is at least 1%, so the price cannot still be 300.
        Assert.NotEqual(300m, price);
        Assert.Contains("Now : " + price.ToString("n0"), TestGame.Run("show " + Invest + "Invest0"));

        decimal money = G.gameInfo.money;
        shown = TestGame.Run("click " + Invest + "Invest0 BuyBtn", "wait 0.1", "show UI/InvestSellPop");
        Assert.Contains("LabelTitle: Sunny Foods sold", shown);
        // The expected text follows the sign of the change: at 306 it is "+6 profit", at 294 it is
        // "-6 loss", since n0 keeps the minus sign.
        Assert.Contains("LabelExplanation: " + (price > 300 ? "+" : "") + (price - 300).ToString("n0") + (price > 300 ? " profit" : " loss"), shown);
        // Selling pays the current price, not the buying price.
        Assert.Equal(money + price, G.gameInfo.money);
    }

    [Fact]
    public void PaydayPaysWagesCollectsRentAndRestartsTheTimerFromReinforceSlot6()
    {
        TestGame.Login("ecopayday");
        G.dancerLevelList[0] = 3;
        G.buildingInfoList[0].buyChk = true;
        G.reinforceLevelList[6] = 1;
        // Wages and rent are recomputed after the levels and the bought flag are set directly.
        G.topUi.CalDanceSalaryPriceMore();
        G.topUi.CalBuildingGetPrice();
        G.gameInfo.money = 0;
        // Money starts at 0 and the payday timer at 1 second, so the payment comes within the wait
        // loop below.
        G.gameInfo.danceSalaryTime = 1;
        // Waits in steps of 0.1 s, at most 1.5 s, until the payday effect shows.
        for (int i = 0; i < 15 && !G.topUi.GiveSalaryEff.activeSelf; i++) TestGame.Run("wait 0.1");
        string shown = TestGame.Run("show UI/GiveSalaryEff", "show UI/TopUi/Money");
        Assert.Contains("LabelText1: Wages paid: 2", shown);
        Assert.Contains("LabelText2: ", shown);
        Assert.Contains("LabelbuildingText2: 80 rent received", shown);
        // Rent 80 minus wages 2 gives 78.
        Assert.Contains("MoneyLabel: 78", shown);
        // After payday the timer is at 330, which the test name ties to reinforce slot 6 being at
        // level 1.
        Assert.Equal(330f, G.gameInfo.danceSalaryTime);
    }

    [Fact]
    public void ALaterLoadBringsBackTheLevelsTheFloorsAndTheStockPrices()
    {
        TestGame.Login("ecoload");
        G.gameInfo.money = 100000;
        Open(0);
        TestGame.Run("click " + Training + "TouchMoneySlot BuyBtn", "click " + Training + "Dancer1 BuyBtn");
        OpenFirstBuilding();
        TestGame.Run("click UI/PanelBuildingUpgrade/Building1/F2 BuyBtn", "click UI/PanelBuildingBuyViewPop CloseGameObj");
        Open(2);
        TestGame.Run("click " + Invest + "Invest1 BuyBtn");
        // Blue Motors 1% up from 450: a price with a half, shown rounded up.
        G.investInfoList[1].currentPrice = 454.5m;
        // Presses S and lets a second pass; the Login below expects every change made so far to be
        // read back.
        TestGame.Run("key S", "wait 1");

        TestGame.Login("ecoload");
        Assert.True(G.dancerManager.DancerCharacterList[0].activeSelf);
        Open(0);
        string shown = TestGame.Run("show " + Training + "TouchMoneySlot", "show " + Training + "Dancer1");
        Assert.Contains("LabelLevel_Name: LV.2 Tap power", shown);
        Assert.Contains("LabelLevel_Name: LV.1 Duke", shown);
        shown = OpenFirstBuilding();
        // Floor 2, once bought, shows its rent of 88 in place of its price.
        Assert.Contains("F2/LabelPrice: 88", shown);
        Assert.Contains("BuildInfoUi/LabelPriceValue: 88", shown);
        Open(2);
        // 454.5 is shown as 455 and green, above the 450 it was bought at.
        Assert.Contains("Bought : 450 | [66cc66]Now : 455[-]", TestGame.Run("show " + Invest + "Invest1"));
        // The stored price keeps its half.
        Assert.Equal(454.5m, G.investInfoList[1].currentPrice);
    }

    [Fact]
    public void AtMaxLevelTheRowsShowMaxAndTakeNothing()
    {
        TestGame.Login("ecomax");
        G.gameInfo.money = 1000000000;
        // Each level is set to its table's last index, the highest tier.
        G.TouchMoneyInfoLevel = G.TouchMoneyInfoList.Count - 1;
        G.dancerLevelList[0] = G.dancerInfoDic[0].Count - 1;
        G.reinforceLevelList[0] = G.reinforceInfoDic[0].Count - 1;
        Open(0);
        string shown = TestGame.Run("click " + Training + "TouchMoneySlot BuyBtn", "click " + Training + "Dancer1 BuyBtn", "wait 0.1",
            "show " + Training + "TouchMoneySlot/LabelPrice", "show " + Training + "Dancer1/LabelPrice");
        Open(1);
        shown += TestGame.Run("click " + Reinforce + "Reinforce0 BuyBtn", "wait 0.1", "show " + Reinforce + "Reinforce0/LabelPrice");
        // Splitting on the text gives one more piece than there are matches, so this checks that
        // all three rows show MAX.
        Assert.Equal(3, shown.Split("LabelPrice: MAX").Length - 1);
        Assert.Equal(G.TouchMoneyInfoList.Count - 1, G.TouchMoneyInfoLevel);
        Assert.Equal(G.dancerInfoDic[0].Count - 1, G.dancerLevelList[0]);
        // No upgrade at max took any money.
        Assert.Equal(1000000000m, G.gameInfo.money);
        // The upgrade popup, opened at the last tier, closes itself.
        TestGame.Run("click ReinforceManager ActiveReinforcePop 0", "wait 0.1");
        Assert.False(G.reinforceManager.ReinforceUpgradePopObj.activeSelf);
        Assert.Equal(G.reinforceInfoDic[0].Count - 1, G.reinforceLevelList[0]);
    }

    [Fact]
    public void WithoutTheMoneyNothingIsBoughtOrUpgraded()
    {
        TestGame.Login("ecopoor");
        G.gameInfo.money = 10;
        Open(0);
        TestGame.Run("click " + Training + "TouchMoneySlot BuyBtn", "click " + Training + "Dancer1 BuyBtn");
        Open(1);
        TestGame.Run("click " + Reinforce + "Reinforce0 BuyBtn", "wait 0.1");
        // With 10 money the reinforce popup does not open from the row.
        Assert.False(G.reinforceManager.ReinforceUpgradePopObj.activeSelf);
        // The popup is forced open and its reinforce button clicked anyway, to check that this
        // takes nothing either.
        TestGame.Run("click ReinforceManager ActiveReinforcePop 0", "wait 0.1", "click UI/ReinforceUpgradePop ReinforceBtn", "wait 0.1");
        OpenFirstBuilding();
        TestGame.Run("click UI/PanelBuildingUpgrade/Building1/F1 BuyBtn", "wait 0.1");
        Open(2);
        string shown = TestGame.Run("click " + Invest + "Invest0 BuyBtn", "wait 0.1", "show " + Invest + "Invest0");
        // An unbought stock still offers to buy.
        Assert.Contains("LabelValue: Price to buy", shown);
        Assert.Equal(10m, G.gameInfo.money);
        Assert.Equal(0, G.TouchMoneyInfoLevel);
        Assert.Equal(0, G.dancerLevelList[0]);
        Assert.Equal(0, G.reinforceLevelList[0]);
        Assert.False(G.buildingInfoList[0].buyChk);
        // A stock that was never bought keeps a current price of 0.
        Assert.Equal(0m, G.investInfoList[0].currentPrice);
        // None of the three result popups can be found.
        Assert.Null(GameObject.Find("UI/SuccessPop") ?? GameObject.Find("UI/FailPop") ?? GameObject.Find("UI/PanelBuildingBuyViewPop"));
    }

    [Fact]
    public void NextDancerStaysLockedBelowTierTwenty()
    {
        TestGame.Login("ecolocked");
        G.dancerLevelList[0] = 19;
        Open(0);
        string shown = TestGame.Run("show " + Training + "Dancer2");
        // At level 19, Duke is one tier short of 20, so Mina's row stays locked and has no hire
        // button.
        Assert.Contains("Dancer2/LockObj/LabelText: Duke must reach LV.20 first", shown);
        Assert.DoesNotContain("UnlockBtn", shown);
    }

    [Fact]
    public void AHeldStockSellsOnItsNextClickAndLeavesTheStage()
    {
        TestGame.Login("ecoheld");
        G.gameInfo.money = 1000;
        Open(2);
        TestGame.Run("click " + Invest + "Invest0 BuyBtn", "wait 0.1");
        // The bought stock's object is shown on the stage.
        Assert.True(G.investManager.InvestList[0].activeSelf);
        // The price is set by hand to 330, so the sale makes a fixed profit of 30.
        G.investInfoList[0].currentPrice = 330;
        string shown = TestGame.Run("click " + Invest + "Invest0 BuyBtn", "wait 0.1", "show UI/InvestSellPop", "show " + Invest + "Invest0");
        Assert.Contains("LabelExplanation: +30 profit", shown);
        Assert.Contains("ButtonOKLabel: Great!", shown);
        // The next buy costs what it sold for.
        Assert.Contains("Invest0/LabelPrice: 330", shown);
        // 1000 less the 300 paid plus the 330 received gives 1030.
        Assert.Equal(1030m, G.gameInfo.money);
        // Once sold, the stock's object is hidden again.
        Assert.False(G.investManager.InvestList[0].activeSelf);
    }
}
