// Authorises a store, in Google mode with the first argument as player if given, shows a
// leaderboard if enabled, publishes a win, then inits a legacy store.
if (args.Length > 0)
{
    The.config = Flag.AUTHORIZE_BY_GOOGLE;
    LeaderboardAchievementService.player = args[0];
}
var store = new AndroidPlayStore();
store.Auth("");
if (store.EnabledLeaderboards())
{
    store.ShowLeaderboard(Campaign.Main, 3);
}
store.CallStreamPublish(new ShareObject { type = ShareActionTypes.Win }, false);
new AndroidPlayStoreLegacy().Init("");
