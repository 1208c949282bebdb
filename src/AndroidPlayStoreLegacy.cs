/*
 * Authenticates with the device unique identifier, while GetClientId reports GlobalSetup.deviceID
 * rather than that identifier.
 */
using System;
public class AndroidPlayStoreLegacy : UnibillPurchaseService
{
    public override void Init(string userid)
    {
        Auth(userid);
    }

    public override AuthRequest GetAuthRequest()
    {
        return new DeviceAuthRequest(DeviceUniqueIdentifier.Get(), "ANDROID", String.Empty);
    }

    public override string GetClientId()
    {
        return GlobalSetup.deviceID;
    }
}
