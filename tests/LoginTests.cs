/*
 * Checks the login scene and the save round trip. Each fact starts a fresh engine with
 * TestGame.Begin or Login, drives it with clicks and keys, and reads back labels, GameManager
 * state and Host's error and quit flags. Progress saved with S returns either on the next Login
 * under the same name or on L.
 */
using UnityEngine;
using Xunit;

public class LoginTests
{
    [Fact]
    public void LoginLoadsTheGameSceneWithTheSignedInIdAndTheTables()
    {
        TestGame.Login("loginplayer");
        string shown = TestGame.Run("show UI/TopUi");
        Assert.Contains("LabelGoogleId: loginplayer", shown);
        Assert.Contains("MoneyLabel: 0", shown);
        Assert.Contains("levelLabel: 1", shown);
        // The loaded tables hold 113 buildings and 101 entries under dancerInfoDic key 19.
        Assert.Equal(113, GameManager.Instance.buildingInfoList.Count);
        Assert.Equal(101, GameManager.Instance.dancerInfoDic[19].Count);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AShortIdOrNoNetworkStopsTheLoginWithItsMessage()
    {
        // A one-letter name is refused with a message naming the ID, and no account is created.
        TestGame.Begin("x");
        string shown = null;
        string log = TestGame.Console(() => shown = TestGame.Run("click UI/ButtonLogin LoginBtn", "wait 1", "show NetworkManagerEX/MessageBox"));
        Assert.Contains("ID", shown);
        Assert.DoesNotContain("account created", log);
        Assert.Null(GameObject.Find("UI/TopUi"));

        TestGame.Begin("offlineplayer");
        // This is set after Begin but before the click, so the login attempt sees no network and
        // shows entry 0 of the login texts.
        Application.internetReachability = NetworkReachability.NotReachable;
        shown = TestGame.Run("click UI/ButtonLogin LoginBtn", "wait 1", "show NetworkManagerEX/MessageBox");
        Assert.Contains(NetworkManagerEX.Instance.loginTextData.Texts[0].text, shown);
        Assert.Null(GameObject.Find("UI/TopUi"));
    }

    [Theory]
    [InlineData("P")]
    [InlineData("Escape")]
    public void PAndEscapeQuitFromTheLoginScene(string key)
    {
        TestGame.Begin("quitter");
        TestGame.Run("key " + key);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void TheNextStartRestoresTheSavedProgress()
    {
        TestGame.Login("returning");
        GameManager.Instance.gameInfo.level = 7;
        GameManager.Instance.dancerLevelList[2] = 5;
        GameManager.Instance.buildingInfoList[3].buyChk = true;
        // M gives 100,000,000,000 money, and S saves it together with the edited level, dancer
        // level and building flag.
        TestGame.Run("key M", "key S", "wait 1");

        TestGame.Login("returning");
        Assert.Contains("MoneyLabel: 100,000,000,000", TestGame.Run("show UI/TopUi/Money"));
        Assert.Contains("levelLabel: 7", TestGame.Run("show UI/TopUi/Exp"));
        Assert.Equal(5, GameManager.Instance.dancerLevelList[2]);
        Assert.True(GameManager.Instance.buildingInfoList[3].buyChk);
    }

    [Fact]
    public void TheLKeyLoadsTheSavedProgressAgain()
    {
        TestGame.Login("reloader");
        TestGame.Run("key M", "key S", "wait 1", "key N");
        Assert.Equal(0m, GameManager.Instance.gameInfo.money);
        TestGame.Run("key L", "wait 1");
        Assert.Equal(100000000000m, GameManager.Instance.gameInfo.money);
        Assert.Empty(Host.Errors);
    }
}
