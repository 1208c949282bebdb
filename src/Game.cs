/// <summary>
/// Carries authorisation state: requests whose type and id go to the game server, with the device
/// variant storing its platform as the type; static Auth flags, where authEnabled starts true and
/// ready is set through SetReady once a store's request completes; The's config flag and a level
/// defaulting to Main, index 0; and a device id read once, when GlobalSetup is initialised.
/// </summary>
public class AuthRequest
{
    public string id, type;

    public AuthRequest(string id, string type) { this.id = id; this.type = type; }
}

public class DeviceAuthRequest : AuthRequest
{
    public DeviceAuthRequest(string id, string platform, string token) : base(id, platform) { }
}

public static class Auth
{
    public static bool authEnabled = true, partnerLogin, ready;
    public static bool IsAuthEnabled() { return authEnabled; }
    public static bool HasLogedInWithPartner() { return partnerLogin; }
    public static void SetReady() { ready = true; }
}

public enum Flag { AUTHORIZE_BY_GOOGLE = 1 }
public enum Campaign { Main }
public enum ShareActionTypes { Invite, Win }
public class ShareObject { public ShareActionTypes type; }
public class LevelAbstract { public Campaign Campaign; public int Index; }

public static class The
{
    public static Flag config;
    public static LevelAbstract levelAbstract = new LevelAbstract();
}

public static class GlobalSetup
{
    public static string deviceID = DeviceUniqueIdentifier.Get();
}
