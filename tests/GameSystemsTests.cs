// Issue 8, J19-J28: tutorial, review prompt, anti-cheat, bottom menu and camera, talk bubbles, buy
// markers, sound, local save file, debug keys, the car and the frame rate; then the rules they rest on.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact logs in under its own player name, so accounts and save folders never carry over
/// between facts, then drives the game with typed commands and reads state back through
/// GameManager.Instance.
/// </summary>
public class GameSystemsTests
{
    static GameManager Gm { get { return GameManager.Instance; } }
    static string Text(int i) { return Gm.textData.Texts[i].text.Replace("\n", " | "); }
    static string Show(string path) { return TestGame.Run("show " + path); }
    /// <summary>
    /// Sums play counts over every coin in the pool, not just one; a tap spawns two coins, so one
    /// tap gives 2 with sound on and 0 with it off.
    /// </summary>
    static int CoinSounds() { return Gm.touchMoneyAction.Panel_GetMoney_CoinEffList.Sum(c => c.GetComponent<AudioSource>().playCount); }

    [Fact]
    public void TheTutorialRunsItsLinesOnFirstPlayAndIsSkippedAfter()
    {
        TestGame.Login("tutee");
        string first = Show("UI/Tutorial");
        Assert.Contains("LabelName: " + Text(143), first);
        Assert.Contains("LabelText: " + Text(112), first);
        string second = TestGame.Run("click UI/Tutorial EnableTalkBox", "show UI/Tutorial");
        Assert.Contains("LabelName: " + Gm.dancerInfoDic[0][0].name, second);
        Assert.Contains("LabelText: " + Text(113), second);
        for (int i = 0; i < 29; i++) TestGame.Run("click UI/Tutorial EnableTalkBox");
        Assert.Contains("LabelText: " + Text(142), Show("UI/Tutorial"));
        TestGame.Run("click UI/Tutorial EnableTalkBox", "wait 1");
        Assert.False(Gm.tutorialManager.TutorialPop.activeSelf);

        // Logging in again under the same name restores the saved reviewFlag, and with it set no
        // tutorial line shows.
        TestGame.Login("tutee");
        Assert.True(Gm.gameInfo.reviewFlag);
        Assert.Equal("", Show("UI/Tutorial"));
        Assert.False(Gm.tutorialManager.TutorialPop.activeSelf);
    }

    [Fact]
    public void TheReviewPromptOpensAfter1000SecondsAndOkOpensTheStoreAndSavesFirstSet()
    {
        TestGame.Login("reviewer");
        Assert.Equal("", Show("UI/GameReview"));
        // 1001 s is just past the 1000 s the prompt waits for; before that, show printed nothing.
        TestGame.Run("wait 1001");
        string shown = Show("UI/GameReview");
        Assert.Contains("LabelTitle: " + Text(144), shown);
        Assert.Contains("ButtonNo: " + Text(151), shown);
        // OpenURL writes the address it opens to the console, so Console capture is how the store
        // link is seen.
        string log = TestGame.Console(() => TestGame.Run("click UI/GameReview ReviewOkBtn", "wait 1"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", log);
        Assert.Equal("", Show("UI/GameReview"));

        TestGame.Login("reviewer");
        Assert.True(Gm.gameInfo.firstSet);
    }

    [Fact]
    public void ARubyJumpIsZeroedSavedShownAndQuits()
    {
        TestGame.Login("rubycheat");
        Gm.gameInfo.ruby = 100;
        // S saves, R jumps the rubies from 100 to 1,000,000,000 (as the debug-key fact shows), and
        // the 5 s waits give the game time to notice.
        TestGame.Run("key S", "wait 5", "key R", "wait 5");
        Assert.Equal(0, Gm.gameInfo.ruby);
        Assert.Contains("LabelTitle: " + Text(154), Show("UI/AntiCheat"));
        TestGame.Run("wait 3");
        Assert.True(Host.QuitRequested);

        TestGame.Login("rubycheat");
        Assert.Equal(0, Gm.gameInfo.ruby);
    }

    [Fact]
    public void TheBottomButtonsOpenTheirPopsShowTheirSubButtonsAndMoveTheCamera()
    {
        TestGame.Login("menuplayer");
        Assert.Contains("MessageBox/LabelText", Show("NetworkManagerEX/MessageBox"));
        BottomUiMenu menu = Gm.bottomUiMenu;
        Transform camera = Camera.main.transform;
        // Camera view index for each bottom button: Btn2 moves to view 17, Btn3 to view 1, and the
        // rest stay at view 0.
        int[] view = { 0, 0, 17, 1, 0 };
        for (int i = 0; i < 5; i++)
        {
            // Btn4 has no sub-button: its own click carries the pop's click (first) and the button's.
            string button = "click UI/BottomUi/GridMainBtn/Btn" + i + " ", pop = button + "ActiveMainPop", press = button + "ButtonClick";
            TestGame.Run(i == 4 ? pop : press, "wait 0.1", i == 4 ? press : pop, "wait 0.5");
            for (int j = 0; j < 5; j++)
            {
                // Only the clicked button's pop is open, and only Btn0-2 show a sub-button; after
                // Btn3, for example, MainPop3 is open but its SubBtn stays hidden.
                Assert.Equal(i == j, menu.MainPopList[j].activeSelf);
                Assert.Equal(i == j && i < 3, menu.BottomBtnList[j].GetComponent<BottomUiBtn>().SubBtn.activeSelf);
            }
            Assert.Equal(Gm.cameraPos.cameraPosList[view[i]], camera.position);
        }
        // Btn3's ButtonClick toggles. From view 0 the first press goes to view 1 and shows the
        // building panel's percent label; the second press returns to view 0, and show then
        // reports an error for the panel.
        TestGame.Run("click UI/BottomUi/GridMainBtn/Btn3 ButtonClick");
        Assert.Equal(Gm.cameraPos.cameraPosList[1], camera.position);
        Assert.Contains("LabelPer", Show("UI/PanelBuilding"));
        TestGame.Run("click UI/BottomUi/GridMainBtn/Btn3 ButtonClick");
        Assert.Equal(Gm.cameraPos.cameraPosList[0], camera.position);
        Assert.Contains("error", Show("UI/PanelBuilding"));

        TestGame.Run("click UI/Panel_MainPop/MainPop4 CloseGameObj");
        Assert.False(menu.MainPopList[4].activeSelf);
        // The saving panel hides 1 s after it shows; the login's message box (seen above) 5 s after it opened.
        GameObject.Find("UI").transform.Find("PanelGameSave").gameObject.SetActive(true);
        TestGame.Run("wait 0.9");
        Assert.NotNull(GameObject.Find("UI/PanelGameSave"));
        TestGame.Run("wait 0.2");
        Assert.Null(GameObject.Find("UI/PanelGameSave"));
        // About 3 + 5 × 0.6 + 1.1 = 7.1 s have now passed since the login click, which is past the
        // message box's 5 s.
        Assert.Null(GameObject.Find("NetworkManagerEX/MessageBox"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ADancersLineShowsAboveItAndHidesFiveSecondsLater()
    {
        TestGame.Login("talker");
        GameObject bubble = Gm.talkBox.TalkBoxObj;
        // Polls in 0.5 s steps, for up to 22 × 0.5 = 11 s, until the first dancer's line appears.
        for (int i = 0; i < 22 && !bubble.activeSelf; i++) TestGame.Run("wait 0.5");
        Assert.True(bubble.activeSelf);
        Assert.Contains(Gm.talkBox.LabelText.text, Gm.talkBox.Dancer_1_Talk);
        Assert.Contains("TalkBoxObj/LabelText: " + Gm.talkBox.LabelText.text, Show("UI/TalkBox"));
        Vector3 dancer = Gm.dancerManager.DancerCharacterList[0].transform.position;
        // The bubble takes the first dancer's world x and y + 210 as its local position, with z at
        // 0.
        Assert.Equal(new Vector3(dancer.x, dancer.y + 210, 0), bubble.transform.localPosition);
        TestGame.Run("wait 5.1");
        Assert.False(bubble.activeSelf);
    }

    [Fact]
    public void EachBuyMarkerShowsWhetherItsCategoryCanBeBought()
    {
        TestGame.Login("marker");
        TestGame.Run("wait 2");
        Assert.DoesNotContain("BuyChk", Show("UI/BottomUi"));
        // M sets money to 100,000,000,000, which turns on the markers for Btn0-3 within the 2 s
        // wait.
        TestGame.Run("key M", "wait 2");
        string shown = Show("UI/BottomUi");
        for (int i = 0; i < 4; i++) Assert.Contains("Btn" + i + "/BuyChk", shown);
        Assert.DoesNotContain("Btn4/BuyChk", shown);
        // Btn4's marker follows the ad cooldown, not money: it appears only once
        // adsManager.waitTime is 0.
        Gm.adsManager.waitTime = 0;
        TestGame.Run("wait 2");
        Assert.Contains("Btn4/BuyChk", Show("UI/BottomUi"));
    }

    [Fact]
    public void WithSoundOnTheMusicIsUpAndCoinsAndTheLevelUpPopPlay()
    {
        TestGame.Login("listener");
        Assert.Equal(1f, GameObject.Find("AudioManager").GetComponent<AudioSource>().volume);
        // At 999 exp, the tap's two coins pass 1000 and level up, so the level-up pop plays once
        // besides the two coin sounds.
        Gm.gameInfo.exp = 999;
        TestGame.Run("tap", "wait 1");
        Assert.Equal(2, CoinSounds());
        Assert.Equal(1, Gm.exp.LevelUpPop.GetComponent<AudioSource>().playCount);
    }

    [Fact]
    public void GameManagerSavesTheLocalFileThroughES2AndFindsItWhenLoading()
    {
        TestGame.Login("localsaver");
        // The local save is myFile.txt under persistentDataPath, which TestGame points at a
        // per-player temp folder; deleting it first means the first GameLoad finds no file.
        string file = Path.Combine(Application.persistentDataPath, "myFile.txt");
        if (File.Exists(file)) File.Delete(file);
        Assert.Contains("★ 세이브 파일이 없음 ★", TestGame.Console(() => TestGame.Run("click GameManager GameLoad")));
        Assert.Contains("★ 게임 저장 ★", TestGame.Console(() => TestGame.Run("click GameManager GameSave")));
        Assert.True(File.Exists(file));
        // Once GameSave has written the file, GameLoad no longer prints the message it gave before
        // the file existed.
        Assert.DoesNotContain("세이브 파일이 없음", TestGame.Console(() => TestGame.Run("click GameManager GameLoad")));
    }

    [Fact]
    public void TheDebugKeysChangeMoneyRubiesAndLevelAndOpenTheInAppPop()
    {
        // S and L are LoginTests' (save, load again).
        TestGame.Login("debugger");
        Assert.Contains("MoneyLabel: 100,000,000,000", TestGame.Run("key M", "show UI/TopUi/Money"));
        Assert.Contains("MoneyLabel: 0", TestGame.Run("key N", "show UI/TopUi/Money"));
        // R sets rubies to 1,000,000,000, and Z takes a new player from level 1 to 11.
        TestGame.Run("key R", "key Z");
        Assert.Equal(1000000000, Gm.gameInfo.ruby);
        Assert.Equal(11, Gm.gameInfo.level);
        string shown = TestGame.Run("key T", "show UI/PanelInAppCompletePop");
        Assert.Contains("LabelTitle: " + Text(97), shown);
        Assert.Contains("LabelExplanation: " + Text(81) + " +50", shown);
    }

    [Fact]
    public void TheCarDrivesMovePathIn20SecondsFacingItsWayAtTheSettingsFrameRate()
    {
        TestGame.Login("driver");
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Equal(1f / 30, Time.deltaTime);
        GameObject car = GameObject.Find("Car");
        Vector3[] path = iTweenPath.GetPath("movePath");
        // Turning the car off and on starts its drive over, so the timings below count from here.
        car.SetActive(false);
        car.SetActive(true);
        TestGame.Run("wait 5");
        // 5 s of a 20 s drive puts the car a quarter of the way along the path, within 0.01.
        Assert.True((car.transform.position - iTween.PointOnPath(path, 0.25f)).magnitude < 0.01f);
        // 5 + 15.1 = 20.1 s passes the 20 s end, so the car rests exactly on the last point.
        TestGame.Run("wait 15.1");
        Assert.Equal(path[path.Length - 1], car.transform.position);
        Vector3 facing = car.transform.rotation * Vector3.forward, lastLeg = (path[path.Length - 1] - path[path.Length - 2]).normalized;
        Assert.True((facing - lastLeg).magnitude < 0.01f);
    }

    // The rules the jobs rest on.

    [Fact]
    public void TheTutorialDarkensFromItsSeventeenthLine()
    {
        TestGame.Login("darkened");
        for (int i = 0; i < 15; i++) TestGame.Run("click UI/Tutorial EnableTalkBox");
        Assert.False(Gm.tutorialManager._2DSpriteBack.activeSelf);
        TestGame.Run("click UI/Tutorial EnableTalkBox");
        Assert.True(Gm.tutorialManager._2DSpriteBack.activeSelf);
    }

    [Fact]
    public void NoAlsoSavesFirstSetAndAnAnsweredPromptIsNotArmedAgain()
    {
        TestGame.Login("declines");
        // One second after login the title already holds entry 144, though the panel is not open;
        // it is opened by hand to reach the No button.
        TestGame.Run("wait 1");
        GameReviewPlease review = GameObject.Find("UI/GameReview").GetComponent<GameReviewPlease>();
        Assert.Equal(Text(144), review.LabelTitle.text);
        review.PanelReviewPlease.SetActive(true);
        TestGame.Run("click UI/GameReview ReviewNoBtn", "wait 1");
        Assert.False(review.PanelReviewPlease.activeSelf);

        TestGame.Login("declines");
        TestGame.Run("wait 1");
        review = GameObject.Find("UI/GameReview").GetComponent<GameReviewPlease>();
        Assert.True(Gm.gameInfo.firstSet);
        Assert.Equal("", review.LabelTitle.text);
    }

    [Fact]
    public void GainsUpToTheLimitPassAndALevelJumpIsClampedToIt()
    {
        TestGame.Login("climber");
        TestGame.Run("wait 5");
        Gm.gameInfo.ruby += 2000;
        Gm.gameInfo.level += 2;
        TestGame.Run("wait 5");
        Assert.Equal(2000, Gm.gameInfo.ruby);
        Assert.False(Gm.antiCheatChk.PanelAntiCheat.activeSelf);
        // Z then jumps past the limit: the level is cut to 5, two above the 3 the check last saw,
        // and the anti-cheat pop opens.
        TestGame.Run("key Z", "wait 5");
        Assert.Equal(5, Gm.gameInfo.level);
        Assert.True(Gm.antiCheatChk.PanelAntiCheat.activeSelf);
    }

    [Fact]
    public void NoTalkBubbleShowsInTheInvestView()
    {
        TestGame.Login("quietinvest");
        TestGame.Run("click UI/BottomUi/GridMainBtn/Btn2 ButtonClick");
        // For 24 × 0.5 = 12 s, longer than the 11 s the talk-bubble fact allows, neither the wait
        // nor the TalkBox show prints anything.
        for (int i = 0; i < 24; i++) Assert.False(TestGame.Run("wait 0.5") + Show("UI/TalkBox") != "");
    }

    [Fact]
    public void WithSoundOffTheMusicIsMutedOnLoadAndCoinsAndTheLevelUpPopStaySilent()
    {
        TestGame.Login("deaf");
        // Sound off is saved with S and loaded by the next login, which mutes the music to volume
        // 0.
        Gm.gameInfo.soundFlag = false;
        TestGame.Run("key S", "wait 1");
        TestGame.Login("deaf");
        Assert.Equal(0f, GameObject.Find("AudioManager").GetComponent<AudioSource>().volume);
        // The same tap still levels up and shows the pop, but neither the coins nor the pop play a
        // sound.
        Gm.gameInfo.exp = 999;
        TestGame.Run("tap", "wait 1");
        Assert.Equal(0, CoinSounds());
        Assert.True(Gm.exp.LevelUpPop.activeSelf);
        Assert.Equal(0, Gm.exp.LevelUpPop.GetComponent<AudioSource>().playCount);
    }
}
