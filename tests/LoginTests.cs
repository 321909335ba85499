using UnityEngine;
using Xunit;

public class LoginTests
{
    [Fact]
    public void LoginLoadsTheGameSceneWithTheSignedInId()
    {
        TestGame.Login("loginplayer");
        string shown = TestGame.Run("show UI/TopUi");
        Assert.Contains("LabelGoogleId: loginplayer", shown);
        Assert.Contains("MoneyLabel: 0", shown);
    }
}
