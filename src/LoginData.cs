using System.Collections.Generic;
using Garrevex;

/// <summary>
/// What the client knows about the signed-in account: the SDK's login answer (kept in AccData and
/// sent with the login request) and the secondary server list that HotFixStart reads at start-up.
/// </summary>
public class LoginData
{
    /// <summary>
    /// The account fields as the SDK login answer and the login screen fill them; LoginUI copies
    /// them into the login request.
    /// </summary>
    public class AccountData
    {
        public string m_account = string.Empty;
        public string m_accountName = string.Empty;
        public int m_nIdChannel;
        public string m_strSession = string.Empty;
        public string m_strToken = string.Empty;
        public string m_strVerifyUrl = string.Empty;
        public string m_strChannelData = string.Empty;
        public string m_strGameId = string.Empty;
        public string m_strGameKey = string.Empty;
        public string m_strSign = string.Empty;
        public string m_pf = string.Empty;
        public string m_pfkey = string.Empty;
        public int ysdkLoginType;
        public string m_accessToken = string.Empty;
        public string m_time = string.Empty;
        public string m_sdkUserId = string.Empty;
        public string m_strOaid = string.Empty;
        public string m_strUmid = string.Empty;
        public int m_nUnderAge;
        public string m_CpdPi = string.Empty;
        /// <summary>0 for a visitor, 1 for a registered user (the login request's ustp).</summary>
        public int m_IsVisitor;
        /// <summary>True once the account has been saved on this device.</summary>
        public bool m_bIsSavedAccount;
        public string m_strServerName = string.Empty;

        /// <summary>
        /// The chosen server's Id. The login screen stores the choice in PlayerPreferenceData.LastServer
        /// before it connects, so the Id is read from there.
        /// </summary>
        public int m_nServerId
        {
            get { return PlayerPreferenceData.LastServer; }
            set { PlayerPreferenceData.LastServer = value; }
        }
    }

    private AccountData m_AccData = new AccountData();
    private Dictionary<int, Tab_fwqlist> m_SecServerList = new Dictionary<int, Tab_fwqlist>();

    public AccountData AccData
    {
        get { return m_AccData; }
    }

    /// <summary>Servers of the secondary list, by Id; HotFixStart fills it from the host's text.</summary>
    public Dictionary<int, Tab_fwqlist> SecServerList
    {
        get { return m_SecServerList; }
    }
}
