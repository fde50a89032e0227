using System;
using UnityEngine;

public class AndroidVersionAdpt
{
    static int m_CodeVersion = 0;
    public static void SetCodeVersion(string strVersion)
    {
        /*35. 1. 10. 1*/
        string[] temp = strVersion.Split('.');
        if (temp.Length == 4)
        {
            int.TryParse(temp[2], out m_CodeVersion);
        }
    }
    static int GetCodeVersion()
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        m_CodeVersion = GfxLogicBrige.Instance.GetCodeVersion();
#endif
        return m_CodeVersion;
    }
    /// <summary>
    /// oppo是否可以调用论坛版本
    /// </summary>
    public static bool IsCanCallOppoForumVerion()
    {
        return GetCodeVersion() >= 40;
    }
    public static bool IsCanShowPrivacyPolicy()
    {
        return GetCodeVersion() >= 0;
    }
    public static bool Is_LENOVO_Channel()
    {
        if (ChanConnector.GetChannelId() == "1217")
        {
            return true;
        }
        return false;
    }
}
