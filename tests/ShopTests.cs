/*
 * Exercises the supply and cash stores, rewarded ads, paid purchases and the leaderboard by
 * clicking store slots and named objects. Rubies are set directly on GameInfo before a slot is
 * clicked. Results are read from GameInfo, shown labels, console output and the live banner list,
 * and a second Login under the same name confirms what was saved. A purchase made without first
 * calling AllowNextPurchaseForTest is reported as not paid.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// Issue 7: supply shop (J15), cash store (J16), AdMob (J17), leaderboard and links (J18).
public class ShopTests
{
    /// <summary>
    /// The paths end in a slot prefix, so Basic + "1" names Supply1 and Cash + "0" names Cash0.
    /// </summary>
    const string Store = "UI/Panel_MainPop/MainPop4/Pop/", Basic = Store + "BasicStore/Grid/Supply", Cash = Store + "CashStore/Grid/Cash";

    static GameInfo Info { get { return GameManager.Instance.gameInfo; } }

    /// <summary>Logs in and opens the supply pop holding that many rubies.</summary>
    static void Open(string player, int ruby)
    {
        TestGame.Login(player);
        Info.ruby = ruby;
        TestGame.Run("click UI/BottomUi/GridMainBtn/Btn4 ButtonClick", "wait 0.1");
    }

    [Fact]
    public void SupplySlotsSpendRubiesOnMoneyAutoTapsAndDoubleDancePayAndTheStoresSwitch()
    {
        // Slot 1 costs 10 of the 40 rubies (the count label drops to 30) and pays Cal_AdsMoney(1)
        // in money.
        Open("shopper", 40);
        GameManager.Instance.dancerLevelList[0] = 1;
        decimal money = Info.money + GameManager.Instance.adsManager.Cal_AdsMoney(1);
        string shown = TestGame.Run("click " + Basic + "1 BtnClick", "wait 0.1", "show UI/PanelSupplyPop", "show " + Store + "LabelCount");
        Assert.Contains("LabelTitle: Family budget", shown);
        Assert.Contains("LabelCount: 30", shown);
        Assert.Equal(money, Info.money);

        money += GameManager.Instance.adsManager.Cal_AdsMoney(2);
        // Slot 4 costs 20 more, taking rubies from 30 to 10, and pays Cal_AdsMoney(2).
        TestGame.Run("click UI/PanelSupplyPop CloseGameObj", "click " + Basic + "4 BtnClick", "wait 0.1");
        Assert.Equal(money, Info.money);
        Assert.Equal(10, Info.ruby);

        // Slots 2 and 3 spend the last 10 rubies; one doubles the dance price from 1 to 2 for
        // about 20 s, and the other starts auto taps.
        TestGame.Run("click " + Basic + "2 BtnClick", "click " + Basic + "3 BtnClick", "wait 0.1");
        Assert.Equal(0, Info.ruby);
        Assert.Equal(2m, GameManager.Instance.topUi.dancePrice);
        TestGame.Run("wait 20.5");
        Assert.Equal(1m, GameManager.Instance.topUi.dancePrice);
        Assert.True(Info.money - money >= 190m); // about 200 auto taps of at least 1 each

        // ActiveCashStore swaps the grids: the first call shows the cash store, and the second
        // brings the supply store back.
        shown = TestGame.Run("click AdsManager ActiveCashStore", "wait 0.1", "show " + Store);
        Assert.Contains("CashStore/Grid/Cash5/LabelValue: Ruby +2000", shown);
        Assert.DoesNotContain("BasicStore", shown);
        Assert.Contains("BasicStore/Title", TestGame.Run("click AdsManager ActiveCashStore", "wait 0.1", "show " + Store));

        decimal saved = Info.money;
        TestGame.Login("shopper");
        Assert.Equal(0, Info.ruby);
        // The save can happen any time between the auto taps' start and the last read, so the
        // reloaded money lies between those two values.
        Assert.True(Info.money >= money && Info.money <= saved);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheAdSlotWaitsOutItsCooldownThenGivesOneRubyAndStartsItAgain()
    {
        Open("adwatcher", 0);
        // While the cooldown runs, slot 0 ignores the click: no ruby is given and no pop opens.
        TestGame.Run("click " + Basic + "0 BtnClick", "wait 0.1");
        Assert.Equal(0, Info.ruby);
        Assert.Null(GameObject.Find("UI/PanelSupplyPop"));

        Assert.Contains("LabelPrice: READY", TestGame.Run("wait 310", "show " + Basic + "0"));
        string output = TestGame.Console(() => TestGame.Run("click " + Basic + "0 BtnClick", "wait 0.1"));
        Assert.Contains("Unity Ads: rewardedVideo Finished", output);
        Assert.Equal(1, Info.ruby);
        Assert.Contains("LabelTitle: Watch an ad", TestGame.Run("show UI/PanelSupplyPop"));
        // The click starts a new cooldown of about 300 s, which reads 298 or 299 after the 1 s
        // wait, depending on rounding.
        Assert.Matches("LabelPrice: 29[89] s", TestGame.Run("wait 1", "show " + Basic + "0"));

        TestGame.Run("click UI/PanelSupplyPop CloseGameObj", "click " + Basic + "0 BtnClick", "wait 0.1");
        Assert.Equal(1, Info.ruby);
        Assert.Null(GameObject.Find("UI/PanelSupplyPop"));
    }

    [Fact]
    public void ASlotCostingMoreRubiesThanHeldChangesNothing()
    {
        // Slot 1 costs 10, one more than the 9 held, so neither rubies nor money change and no pop
        // opens.
        Open("pauper", 9);
        decimal money = Info.money;
        TestGame.Run("click " + Basic + "1 BtnClick", "wait 0.1");
        Assert.Equal(9, Info.ruby);
        Assert.Equal(money, Info.money);
        Assert.Null(GameObject.Find("UI/PanelSupplyPop"));
    }

    [Fact]
    public void AnUnpaidPurchaseClosesItsPopupAndGrantsNothing()
    {
        Open("nonpayer", 0);
        // Cash0 and Cash5 are tried unpaid; after 4 s neither has granted rubies, changed adChk
        // from a new GameInfo's default, or left a pop open, and Cash0 still shows its price.
        string output = TestGame.Console(() => TestGame.Run("click AdsManager ActiveCashStore", "wait 0.1", "click " + Cash + "0 BtnClick", "click " + Cash + "5 BtnClick", "wait 4"));
        Assert.Contains("purchaseFailedEvent: purchase of ruby_2000 was not paid", output);
        Assert.Equal(0, Info.ruby);
        Assert.Equal(new GameInfo().adChk, Info.adChk);
        Assert.Null(GameObject.Find("UI/AdPop"));
        Assert.Null(GameObject.Find("UI/PanelInAppCompletePop"));
        Assert.Contains("Cash0/LabelPrice: $ 1.99", TestGame.Run("show " + Cash + "0"));
    }

    [Fact]
    public void APaidPurchaseGrantsRubiesOrRemovesTheAdsAndIsSaved()
    {
        // The banners are counted before Open, so the login's banner shows up as exactly one more.
        int banners = BannerView.Live.Count;
        Open("payer", 0);
        Assert.Equal(banners + 1, BannerView.Live.Count);
        BannerView banner = BannerView.Live.Last();
        Assert.True(banner.IsShown);

        TestGame.Run("click AdsManager ActiveCashStore", "wait 0.1");
        // Each call lets only the next purchase through, so it is repeated before the second
        // purchase.
        Prime31.GoogleIAB.AllowNextPurchaseForTest();
        string shown = TestGame.Run("click " + Cash + "1 BtnClick", "wait 3.1", "show UI/PanelInAppCompletePop");
        Assert.Equal(20, Info.ruby);
        Assert.Contains("LabelExplanation: Ruby +20", shown);

        Prime31.GoogleIAB.AllowNextPurchaseForTest();
        shown = TestGame.Run("click UI/PanelInAppCompletePop CloseGameObj", "click " + Cash + "0 BtnClick", "wait 3.1",
            "show UI/PanelInAppCompletePop", "show " + Cash + "0", "wait 1");
        // Cash0 removes the ads and adds 10 rubies (20 to 30); its price label becomes entry 164
        // and the banner is destroyed.
        Assert.Equal(30, Info.ruby);
        Assert.Contains("LabelTitle: Remove ads", shown);
        Assert.Contains("Cash0/LabelPrice: " + GameManager.Instance.textData.Texts[164].text, shown);
        Assert.True(banner.IsDestroyed);
        Assert.Equal(banners, BannerView.Live.Count);

        // The saved adChk keeps the banner from coming back after a fresh login.
        TestGame.Login("payer");
        Assert.Equal(30, Info.ruby);
        Assert.NotEqual(new GameInfo().adChk, Info.adChk);
        Assert.Equal(banners, BannerView.Live.Count);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheAdMobVideoRewardsARubyAndLoadsTheNext()
    {
        Open("admobviewer", 0);
        string output = TestGame.Console(() => TestGame.Run("click AdMob On_Ad", "wait 0.1"));
        Assert.Contains("HandleRewardBasedVideoRewarded", output);
        Assert.Equal(1, Info.ruby);
        Assert.Contains("LabelExplanation: Ruby +1", TestGame.Run("show UI/PanelSupplyPop"));
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
    }

    [Fact]
    public void TheLevelGoesToTheLeaderboardWhichTheRankButtonShowsAndTheLinksOpenTheirPages()
    {
        TestGame.Login("ranker");
        Info.level = 7;
        string output = TestGame.Console(() => TestGame.Run("click GooglePlay_LeaderBoard SendBoardScore", "click GooglePlay_LeaderBoard ShowLeaderBoard",
            "click GooglePlay_LeaderBoard SpecialShowLeaderBoard", "click UI/TopUi/Link ViewRank",
            "click UI/TopUi/Link ViewFaceBook", "click UI/TopUi/Link ViewNaverCafe"));
        // Three of the six clicks print the player's name with level 7; the two page links print
        // their OpenURL addresses.
        Assert.Equal(3, output.Split("ranker 7").Length - 1);
        Assert.Contains("OpenURL https://www.facebook.com/", output);
        Assert.Contains("OpenURL http://cafe.naver.com/", output);
        Assert.Empty(Host.Errors);
    }
}
