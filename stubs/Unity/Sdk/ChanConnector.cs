// Stand-in for the channel SDK connector (ChanConnector): sign-in, billing and the channel's pages. Sign-in reports success for the account it is given; billing answers unpaid; nothing is sent anywhere.
using System;
using LitJson;
using UnityEngine;

public static class ChanConnector
{
    /// <summary>The account the player signs in with (the host sets it from what is typed on the login screen).</summary>
    public static string Account;

    public static bool s_IsLogined;
    public static bool bGameServerLoggedin;

    /// <summary>The last purchase asked for, or null.</summary>
    public static JsonData LastPayRequest { get; private set; }

    private static bool s_PaymentsPaidForTest;

    /// <summary>For tests only: makes the next purchases report paid (true) or unpaid (false, the default).</summary>
    public static void SetPaymentsPaidForTest(bool paid)
    {
        s_PaymentsPaidForTest = paid;
    }

    public static string GetChannelId()
    {
        return "0";
    }

    public static int GetPlatformId()
    {
        return 0;
    }

    public static string GetChannelName()
    {
        return "standin";
    }

    public static string GetPlatformEnName()
    {
        return "standin";
    }

    public static string GetPlatformCnName()
    {
        return "standin";
    }

    public static string getGameId()
    {
        return string.Empty;
    }

    public static string getGameKey()
    {
        return string.Empty;
    }

    public static string getChannelData()
    {
        return string.Empty;
    }

    public static bool IsIxviVexAnyChannel() { return false; }
    public static bool IsEnglishAnyChannel() { return false; }
    public static bool IsChuJianAnyChannel() { return false; }
    public static bool IsYSDKChannel() { return false; }
    public static bool IsFromOppoGameCenter() { return false; }
    public static bool IsMLQuickdot1ByBundleId() { return false; }

    /// <summary>A fresh JSON object for an event record.</summary>
    public static JsonData GetJsonData()
    {
        JsonData data = new JsonData();
        data.SetJsonType(JsonType.Object);
        data["channelId"] = GetChannelId();
        return data;
    }

    /// <summary>
    /// Signs in with Account: reports SDKLoginSuccess with it as user id and name, or SDKLoginFail
    /// when no account was given. No password is checked here: the game server decides.
    /// </summary>
    public static void StartLogin()
    {
        if (string.IsNullOrEmpty(Account))
        {
            s_IsLogined = false;
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.SDKLoginFail, "no account");
            return;
        }
        s_IsLogined = true;
        JsonData json = new JsonData();
        json["userId"] = Account;
        json["userName"] = Account;
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.SDKLoginSuccess, json.ToJson());
    }

    public static void StartLogout()
    {
        s_IsLogined = false;
        bGameServerLoggedin = false;
    }

    /// <summary>Answers the real-name query: the stand-in knows no age, so it reports "0" (no limit).</summary>
    public static void RequestRealNameInfo()
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.RequestRealNameInfo, "0");
    }

    /// <summary>
    /// A purchase: kept as LastPayRequest and answered unpaid (no purchase callback). Only after
    /// SetPaymentsPaidForTest(true) does it report the product as paid.
    /// </summary>
    public static void Pay(JsonData payInfo)
    {
        LastPayRequest = payInfo;
        if (s_PaymentsPaidForTest && payInfo != null)
        {
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEventType_ShowNetHintPanel, (string)payInfo["productId"]);
            return;
        }
        Debug.Log("billing: unpaid");
    }

    public static void GameServerLoggedin(string from)
    {
        bGameServerLoggedin = true;
    }

    public static void ExitGame()
    {
        Application.Quit();
    }

    // Reports to the channel's statistics: the stand-in sends nothing.
    public static void CustomizedEvent(string name, string param1 = "", string param2 = "") { }
    public static void GameServerListed(string serverId, string serverName, string result) { }
    public static void RoleLoginRequested(string roleId, string serverId) { }
    public static void RoleLoggedin(string result) { }
    public static void RoleCreatePageEvent() { }
    public static void GameVIPLevelEvent(string vipLevel) { }
    public static void GameRealmLevelEvent(string realmLevel, string roleId) { }
    public static void onFinishLoaded(int milliseconds) { }
    public static void onLoginSuccess(string account) { }
    public static void setAccountInfo(string account, string accountName, string roleId, string roleName, int level, int vipLevel, int balance, string serverId) { }
    public static void SetUserId(string userId) { }
    public static void SetTradeInfo(string tradeInfo) { }
    public static void OnBackToLoginEnd() { }

    // The channel's own pages and dialogs and the phone binding: the stand-in channel has none.
    public static void ShowUserCenter() { }
    public static void ShowQuestion() { }
    public static void OpenLineComunity() { }
    public static void OpenFBFanGroup() { }
    public static void LaunchOppoGameCenter() { }
    public static void LaunchOppoForum() { }
    public static void RequestOppoVipInfo() { }
    public static void YSDKPerformFeature(string feature) { }
    public static void ShowTransferCustomDialog(string roleId, string roleLevel) { }
    public static void ShowSwitchAndBindDialog() { }
    public static void requestPermission(string permission) { }
    public static void getBindCheck() { }
    public static void getVerifyCodeCheck(string areaCode, string phone) { }
    public static void getBindPhoneAccount(string areaCode, string phone, string verifyCode) { }
}
