/*
 * Checks the Android stores by the lines their calls print to captured console output: the
 * authorisation line under several mixes of config, player and Auth flags, the leaderboard and
 * win-score lines, and the legacy store's device request to the game server.
 */
using System;
using System.IO;
using Xunit;

public class StoreTests
{
    StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance per test, so each test gets an empty log and these two statics
    /// reset, while Auth flags set by a test stay set.
    /// </summary>
    public StoreTests()
    {
        Console.SetOut(log);
        The.config = Flag.AUTHORIZE_BY_GOOGLE;
        LeaderboardAchievementService.player = "P1";
    }

    [Fact]
    public void SignsInByAdvertisingId()
    {
        The.config = 0;
        var store = new AndroidPlayStore();
        store.Auth("");
        Assert.EndsWith("googleadid " + store.GetClientId() + "\nsaves reinitialised\n", log.ToString());
        Auth.partnerLogin = true;
        store.Auth("");
        Assert.EndsWith("reinitialised\nAndroidPlayStore auth\n", log.ToString());
    }

    [Fact]
    public void SignsInByGameServices()
    {
        var store = new AndroidPlayStore();
        store.Auth("");
        Auth.authEnabled = false;
        store.Auth("");
        LeaderboardAchievementService.player = null;
        Auth.ready = false;
        store.Auth("");
        Assert.True(Auth.ready);
        Assert.EndsWith("P1\nAndroidPlayStore auth\nAndroidPlayStore auth\n", log.ToString());
    }

    [Fact]
    public void ShowsLeaderboardAndPublishesWin()
    {
        var store = new AndroidPlayStore();
        Assert.True(store.EnabledLeaderboards());
        store.ShowLeaderboard(Campaign.Main, 2);
        ProgressLogic.score = 900;
        store.CallStreamPublish(new ShareObject(), false);
        store.CallStreamPublish(new ShareObject { type = ShareActionTypes.Win }, false);
        // The default Invite share prints nothing; the win prints score 900 with Main and index 0,
        // the default level, while Main_2 matches the stub's campaign_index id.
        Assert.Equal("leaderboard Main_2\nscore 900 on Main0\n", log.ToString());
    }

    [Fact]
    public void LegacySignsInByDevice()
    {
        new AndroidPlayStoreLegacy().Init("");
        Assert.Equal("server: ANDROID " + GlobalSetup.deviceID + "\n", log.ToString());
    }
}
