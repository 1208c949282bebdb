/*
 * Authenticates an Android player along one of two paths chosen by a config flag. With the flag,
 * the leaderboard service is initialized first and, on success, its user id is sent in a device
 * auth request. Without it, authorization is reported at once and the id from
 * FCMBridge.GetGoogleAdId becomes the user id, which is sent to the server as a "googleadid"
 * request unless a partner login exists. The shared userId field is what GetClientId returns.
 */
using UnityEngine;
using System;
using System.Collections;

public class AndroidPlayStore : UnibillPurchaseService
{
    /// <summary>
    /// Stays null until OnSocialReady succeeds or the ad id callback arrives.
    /// </summary>
    private string userId;

    public override void Auth(string userID)
    {
        Debug.Log ("AndroidPlayStore auth");
        if (The.config.HasFlag(Flag.AUTHORIZE_BY_GOOGLE))
        {
            LeaderboardAchievementService.Init(OnSocialReady);
        }
        else
        {
            // Authorization success is signalled before the ad id is known, so GetClientId can
            // still return null at this point.
            Integration.OnAuthorizationSuccessSaveReady();
            OnAuthorized();
            FCMBridge.GetGoogleAdId(AuthorizeWithGoogleAdId);
        }
    }

    public void AuthorizeWithGoogleAdId(string googleAdId)
    {
        userId = googleAdId;
        
        StatisticCollector.SetUserId(userId);
        // With a partner login, the server request is skipped, but the statistics user id is still
        // set above.
        if (!global::Auth.HasLogedInWithPartner())
        {
            StartCoroutine(GoogleAdIdAuthCoroutine(googleAdId));
        }
    }

    public override string GetClientId()
    {
        return userId;
    }

    private IEnumerator GoogleAdIdAuthCoroutine(string googleAdId)
    {
        // Online saves are reinitialized only after the auth request coroutine has finished.
        yield return StartCoroutine(RequestAuthCoroutine(new AuthRequest(googleAdId, "googleadid")));
        OnlineSaves.Reinit();
    }
    public override bool EnabledLeaderboards()
    {
        return LeaderboardAchievementService.IsAuthenticated();
    }

    public override void ShowLeaderboard(Campaign campaign, int levelIndex)
    {
        LeaderboardAchievementService.ShowLeaderboard(LeaderboardAchievementService.instance.GetLeaderboardId(campaign.ToString(), levelIndex));
    }

    public override void CallStreamPublish(ShareObject shareObject, bool automatic)
    {
        if (shareObject.type == ShareActionTypes.Win)
        {
            // Only Win shares publish a score, and it is for the level currently loaded.
            LeaderboardAchievementService.PublishScore(The.levelAbstract.Campaign.ToString(), The.levelAbstract.Index, ProgressLogic.GetLeaderboardScore());
        }
    }
    
    public override bool CanLoginWithGoogle()
    {
        return false;
    }

    void OnSocialReady(bool success)
    {
        if (success)
        {
            userId = LeaderboardAchievementService.GetUserId();
            StartCoroutine(RequestAuthCoroutine(GetAuthRequest()));
        }
        else
        {
            // When social init fails, auth is marked ready without any server request.
            global::Auth.SetReady();
        }
    }

    /// <summary>
    /// Returns null when auth is disabled or the leaderboard service is not authenticated.
    /// </summary>
    public override AuthRequest GetAuthRequest()
    {
        if (!global::Auth.IsAuthEnabled())
        {
            return null;
        }
        if (!LeaderboardAchievementService.IsAuthenticated())
        {
            return null;            
        }

        return new DeviceAuthRequest(userId, "ANDROID", string.Empty);
    }
}
