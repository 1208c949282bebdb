/*
 * Auth, also reached from Init, takes the subclass's GetAuthRequest result and runs a coroutine
 * that sends it to the game server, waits, then marks Auth ready, even when the request is null.
 */
using UnityEngine;
using System.Collections;

public abstract class UnibillPurchaseService : MonoBehaviour
{
    public virtual void Init(string userid) { Auth(userid); }
    public virtual void Auth(string userID) { StartCoroutine(RequestAuthCoroutine(GetAuthRequest())); }
    public abstract string GetClientId();
    public abstract AuthRequest GetAuthRequest();
    public virtual bool EnabledLeaderboards() { return false; }
    public virtual void ShowLeaderboard(Campaign campaign, int levelIndex) { }
    public virtual void CallStreamPublish(ShareObject shareObject, bool automatic) { }
    public virtual bool CanLoginWithGoogle() { return true; }

    protected IEnumerator RequestAuthCoroutine(AuthRequest request)
    {
        if (request != null)
        {
            yield return StartCoroutine(GameServer.Send(request));
        }
        OnAuthorized();
    }

    /// <summary>
    /// global:: is needed because inside this class Auth names the instance method, not the static
    /// class.
    /// </summary>
    protected void OnAuthorized() { global::Auth.SetReady(); }
}
