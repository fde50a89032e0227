/*
 * Static helpers shared by UI code cover name validation, NGUI visibility tests, number and time
 * formatting, sprite names from config tables, reuse of child objects under a parent, and
 * VIP-based draw counts. Most time formatters borrow a StringBuilder from MyStrBuilder.Get. They
 * hand it back with MyStrBuilder.Recycle after taking the string, so a builder must not be touched
 * after Recycle. Remaining-time helpers subtract ServerTimeHelper.CurServerTime from a millisecond
 * end time and clamp at zero. The other formatters take plain second counts or packed decimal
 * times. The fifty-draw helpers share one VIPLimit row and index its list by the player's VIP
 * level.
 */
using Games;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;
using UnityEngine;

class UITool
{
    /// <summary>
    /// Returns true on the first hit: any entry of GlobeVar.SpecialSymbol found as a substring, a
    /// full-width ideographic space, or a match of GlobeVar.DangerousPattern anywhere in the
    /// string. It returns false only when all three checks find nothing.
    /// </summary>
    public static bool ContainSpecialSymbol(string strUserName)
    {
        for (int i = 0; i < GlobeVar.SpecialSymbol.Length; ++i)
        {
            if (strUserName.Contains(GlobeVar.SpecialSymbol[i]))
            {
                return true;
            }
        }

        if (strUserName.Contains("　"))
        {
            return true;
        }

        if (Regex.IsMatch(strUserName, GlobeVar.DangerousPattern))
        {
            return true;
        }
        

        return false;
    }

    // 检查屏蔽字
    public static bool HaveShieldStr(string str)
    {
        // 取消屏蔽字
        return false;
    }

    /// <summary>
    /// Null or empty names are rejected before any other check. The final verdict comes from
    /// MyUtility.CanUseName, which must return exactly EChangeNameResule.Success; any other result
    /// makes the name unusable.
    /// </summary>
    public static bool CanUseName(string strName)
    {
        if (string.IsNullOrEmpty(strName))
        {
            return false;
        }

        // 检查屏蔽字
        if (HaveShieldStr(strName))
        {
            return false;
        }

        // 检查DLL里的是否合法
        if (MyUtility.CanUseName(strName) != EChangeNameResule.Success)
        {
            return false;
        }

        return true;   
    }

    /// <summary>
    /// A go without a UIWidget counts as visible, and a widget whose isVisible is false does not.
    /// After that, every panel from the nearest one up through parentPanel must report the point
    /// visible, so clipping by any ancestor hides it. With no panel at all the result is true.
    /// </summary>
    public static bool IsHitVisibal(Vector3 worldPoint, GameObject go)
    {
        UIWidget widget = go.GetComponent<UIWidget>();

        if (widget == null)
        {
            return true;
        }

        if (!widget.isVisible)
        {
            return false;
        }

        UIPanel panel = NGUITools.FindInParents<UIPanel>(go);

        while (panel != null)
        {
            if (!panel.IsVisible(worldPoint))
            {
                return false;
            }

            panel = panel.parentPanel;
        }

        return true;
    }

    /// <summary>
    /// Only floors 1 to 7 have dictionary strings. Any other number, including 0 and negatives,
    /// returns null, so callers must check before displaying the result.
    /// </summary>
    public static string GetFloorName(int nFloor)
    {
        switch (nFloor)
        {
            case 1:
                return StrDictionary.GetClientDictionaryString(1672074);
            case 2:
                return StrDictionary.GetClientDictionaryString(1672075);
            case 3:
                return StrDictionary.GetClientDictionaryString(1672076);
            case 4:
                return StrDictionary.GetClientDictionaryString(1672077);
            case 5:
                return StrDictionary.GetClientDictionaryString(1672078);
            case 6:
                return StrDictionary.GetClientDictionaryString(1672079);
            case 7:
                return StrDictionary.GetClientDictionaryString(1672080);
            default:
                return null;
        }
    }

    /// <summary>
    /// Left-pads the id to three digits: 7 gives "007", 42 gives "042", and 123 or more is returned
    /// as plain digits.
    /// </summary>
    public static string GetSortingName(int nId)
    {
        if (nId < 10)
        {
            return "00" + nId;
        }
        else if (nId < 100)
        {
            return "0" + nId;
        }
        else
        {
            return nId.ToString();
        }
    }

    /// <summary>
    /// lTime is an end timestamp on the same millisecond scale as ServerTimeHelper.CurServerTime,
    /// and a time already past yields "00:00:00". Hours are not wrapped at 24. Example: 3,723,000
    /// ms remaining is 1 h, 2 min and 3 s, written "01:02:03".
    /// </summary>
    public static string GetLeftTimeString(long lTime)
    {
        int leftTime = 0;
        if (lTime > ServerTimeHelper.CurServerTime)
        {
            leftTime = System.Convert.ToInt32(lTime - ServerTimeHelper.CurServerTime);
        }

        if (leftTime < 0)
        {
            leftTime = 0;
        }

        //毫秒转化
        int nHour = leftTime / 3600000;
        leftTime = leftTime % 3600000;

        int nMinute = leftTime / 60000;
        leftTime = leftTime % 60000;

        int nSecond = leftTime / 1000;
        

       StringBuilder strBuilder = MyStrBuilder.Get();

        if (nHour < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nHour);
        strBuilder.Append(":");

        if (nMinute < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nMinute);
        strBuilder.Append(":");

        if (nSecond < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nSecond);
        string str = strBuilder.ToString();

        MyStrBuilder.Recycle(strBuilder);
        return str;
    }

    //根据传入2000 返回00：00：33格式
    public static string GetTimeStringBySec(int left)
    {
        // Splits a second count into hours, minutes and seconds, each padded to two digits. For
        // example, 3725 gives 1 h, 2 min and 5 s, written "01:02:05".
        int nHour = left / 3600;
        left = left % 3600;

        int nMinute = left / 60;
        left = left % 60;

        int nSecond = left;
        StringBuilder strBuilder = MyStrBuilder.Get();

        if (nHour < 10)
            strBuilder.Append("0");
        strBuilder.Append(nHour);
        strBuilder.Append(":");

        if (nMinute < 10)
            strBuilder.Append("0");
        strBuilder.Append(nMinute);

        strBuilder.Append(":");
        if (nSecond < 10)
            strBuilder.Append("0");
        strBuilder.Append(nSecond);

        var str = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return str;
    }

    // 世界boss击杀时间格式转换
    public static string GetWorldBossKillTime(int nTime)
    {
        // nTime packs a time as decimal digits HHMMSS. For 143005, /10000 gives 14, /100 of the
        // remainder gives 30 and the rest is 5, so the result is "14:30:05".
        int nHour = nTime / 10000;
        nTime = nTime % 10000;

        int nMinute = nTime / 100;
        nTime = nTime % 100;

        StringBuilder strbuild = MyStrBuilder.Get();

        if (nHour < 10)
        {
            strbuild.Append("0");
        }
        strbuild.Append(nHour);
        strbuild.Append(":");

        if (nMinute < 10)
        {
            strbuild.Append("0");
        }
        strbuild.Append(nMinute);
        strbuild.Append(":");

        if (nTime < 10)
        {
            strbuild.Append("0");
        }
        strbuild.Append(nTime);

        string str = strbuild.ToString();
        MyStrBuilder.Recycle(strbuild);
        return str;
    }

    // 星域副本重置时间格式转换
    public static string GetTimeString(int nTime)
    {
        // Only the low four decimal digits are used, read as two two-digit fields. For example,
        // 201530 becomes 1530, split into 15 and 30 and written "15:30"; higher digits are
        // discarded.
        nTime = nTime % 10000;
        int nMinute = nTime / 100;
        nTime = nTime % 100;

        StringBuilder strbuild = MyStrBuilder.Get();
        if (nMinute < 10)
        {
            strbuild.Append("0");
        }
        strbuild.Append(nMinute);
        strbuild.Append(":");
        if (nTime < 10)
        {
            strbuild.Append("0");
        }
        strbuild.Append(nTime);

        string str = strbuild.ToString();
        MyStrBuilder.Recycle(strbuild);
        return str;
    }

    /// <summary>
    /// Converts the remaining milliseconds to whole seconds clamped at zero and pads minutes and
    /// seconds to two digits. Minutes are not folded into hours, so 3725 s remaining gives "62:05".
    /// </summary>
    public static string GetLeftTimeMinAndSec(long lEndTime)
    {
        int leftTime = Mathf.Max(0, (int) ((lEndTime - ServerTimeHelper.CurServerTime) / 1000L)); //毫秒转化

        int nMinute = leftTime / 60;
        int nSecond = leftTime % 60;

        StringBuilder strBuilder = MyStrBuilder.Get();

        if (nMinute < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nMinute);
        strBuilder.Append(":");

        if (nSecond < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nSecond);
        string str = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return str;
    }

    // 格式化显示时间
    public static string GetTimeFromSecondFillZero(int nTime)
    {
        //时分秒转化
        int nHour = nTime / 3600;
        // Uses the same padded HH:MM:SS layout as GetTimeStringBySec; for example, 59 gives
        // "00:00:59".
        nTime %= 3600;

        int nMinute = nTime / 60;
        nTime %= 60;

        int nSecond = nTime;

        StringBuilder strBuilder = MyStrBuilder.Get();

        if (nHour < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nHour);
        strBuilder.Append(":");

        if (nMinute < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nMinute);
        strBuilder.Append(":");

        if (nSecond < 10)
        {
            strBuilder.Append("0");
        }
        strBuilder.Append(nSecond);

        string str = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return str;
    }

    // 格式化显示时间
    public static string GetTimeFromSecond(int nTime)
    {
        //时分秒转化
        int nHour = nTime / 3600;
        // Zero hours and zero minutes are left out, but seconds always appear. For example, 3605
        // gives 1 hour and 5 seconds with no minute part, 3600 gives 1 hour and 0 seconds, and 0
        // gives 0 seconds. The unit words are Utils.Hour, Utils.Minute and Utils.Second.
        nTime %= 3600;

        int nMinute = nTime / 60;
        nTime %= 60;

        int nSecond = nTime;

        StringBuilder strBuilder = MyStrBuilder.Get();

        if (nHour > 0)
        {
            strBuilder.Append(nHour);
            strBuilder.Append(Utils.Hour);
        }

        if (nMinute > 0)
        {
            strBuilder.Append(nMinute);
            strBuilder.Append(Utils.Minute);
        }

        strBuilder.Append(nSecond);
        strBuilder.Append(Utils.Second);

        string str = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return str;
    }

    /// <summary>
    /// Seconds are written when they are non-zero or when there are no minutes, so 0 s still shows
    /// "0" with the second word, while 120 s shows only the minute part. For 125 s the result is 2
    /// minutes followed by "05" seconds, because the zero padding applies only after a minute part.
    /// </summary>
    public static string GetLeftTime(long lEndTime)
    {
        int leftTime = Mathf.Max(0, (int) ((lEndTime - ServerTimeHelper.CurServerTime) / 1000L)); //毫秒转化

        int nMinute = leftTime / 60;
        int nSecond = leftTime % 60;

        StringBuilder strBuilder = MyStrBuilder.Get();

        if (nMinute > 0)
        {
            strBuilder.Append(nMinute);
            strBuilder.Append(Utils.Minute);
        }

        if (nSecond > 0 || nMinute <= 0)
        {
            if (nSecond < 10 && nMinute > 0)  //秒小于10，前面加0
            {
                strBuilder.Append("0");
            }
            strBuilder.Append(nSecond);
            strBuilder.Append(Utils.Second);
        }
        string str = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return str;
    }

    /// <summary>
    /// Walks the units from day down to second (GetTimeUnit and GetTimeName indices 4 to 1),
    /// appending each non-zero unit and stopping once two have been written, so the two shown need
    /// not be adjacent. Example: 90061 s gives 1 day, then 1 hour, then stops. For 3605 s, days are
    /// skipped, 1 hour is shown, the zero minutes are skipped and 5 seconds are shown.
    /// </summary>
    public static string GetBuffLeftTime(int nTime)
    {
        int nIndex = 0;
        string str = "";
        for (int i = 0; i < 4; ++i)
        {
            int nTimeUnitTemp = nTime / GetTimeUnit(4 - i);
            // If no unit was shown before, seconds are forced to at least 1, so 0 s shows "1
            // second" instead of an empty string.
            if(nIndex <= 0 && i >= 3)
            {
                nTimeUnitTemp = Mathf.Max(1,nTimeUnitTemp);//最小单位至少要有1
            }
            if (nTimeUnitTemp > 0)
            {
                str += nTimeUnitTemp + GetTimeName(4 - i);
                ++nIndex;
            }
            // The remainder carries down even when a unit was skipped, so each smaller unit sees
            // only what is left.
            nTime = nTime % GetTimeUnit(4 - i);
            if(nIndex >= 2)
            {
                break;
            }
        }

        return str;
    }

    //时间按单位转化
    public static int GetTimeUnit(int nIndex)
    {
        // Indices 1 to 4 select second, minute, hour or day, given as a number of seconds. Any
        // other index falls back to 1, the second.
        switch (nIndex)
        {
            case 1:
                return 1;
            case 2:
                return 60;
            case 3:
                return 3600;
            case 4:
                return 86400;
        }

        return 1;
    }

    //时间按单位转化
    public static string GetTimeName(int nIndex)
    {
        // Uses the same index order as GetTimeUnit, and unknown indices fall back to the second
        // name. Minute, hour and day use Minute2, Hour2 and Day rather than the Minute and Hour
        // strings used by the clock formatters.
        switch (nIndex)
        {
            case 1:
                return Utils.Second;
            case 2:
                return Utils.Minute2;
            case 3:
                return Utils.Hour2;
            case 4:
                return Utils.Day;
        }

        return Utils.Second;
    }

    //获得境界图片
    public static string GetJingJieSprite(int nLevel)
    {
        // Reads both the row for nLevel and the row before it. If the row exists and the player's
        // ProcessingChangeJobLevel is above its Job, that row's AdvLevel is used; otherwise the
        // previous row's AdvLevel; if neither applies, nLevel itself. The number is padded to two
        // digits after "JJ", so 7 gives "JJ07" and 12 gives "JJ12".
        Tab_AdvancedBase jingjie = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(nLevel);
        Tab_AdvancedBase jingjieBefore = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(nLevel - 1);
        int jobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        if (jingjie != null && jobLevel > jingjie.Job)
        {
            nLevel = jingjie.AdvLevel;
        }
        else if (jingjieBefore != null)
        {
            nLevel = jingjieBefore.AdvLevel;
        }

        if (nLevel < 10)
        {
            return "JJ0" + nLevel;
        }
        else
        {
            return "JJ" + nLevel;
        }
    }

    //获得当前称号图片
    public static string GetCurrentTitleSprite(int nTitleID)
    {
        // A title id without a config row yields an empty string.
        Tab_TitleBase dataCfg = DataInstance<Tab_TitleBase>.Instance.GetDataById(nTitleID);
        if(dataCfg != null)
        {
            return dataCfg.Icon;
        }

        return string.Empty;
    }

    //设置父子关系
    public static void SetParent(Transform child, Transform parenet)
    {
        // Resets the local transform after reparenting, so the child sits at the parent's origin
        // with no rotation and unit scale, whatever it had before.
        child.parent = parenet;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.identity;
        child.localScale = Vector3.one;
    }

    public static string GetPassiveDesc(Tab_PassiveSkillBase data)
    {
        // Null data gives an empty string instead of a dictionary lookup.
        if (data == null)
        {
            return "";
        }
        return StrDictionary.GetClientDictionaryString(data.SkillDescId);
    }

    // 调整属性label间距
    public static void AdjustLabelXSpace(UILabel vLabel, string sColon = "：")
    {
        // 调整label
        StringBuilder builder = MyStrBuilder.Get();
        // Two- and three-character labels get text wrapped in "[00000000]" and "[-]" markup
        // inserted between their characters to widen them, and every label ends with sColon.
        // Example: "AB" becomes "A[00000000]AB[-]B：" and "ABC" becomes
        // "A[00000000]x[-]B[00000000]x[-]C：".
        string strLabel = vLabel.text;
        if (2 == strLabel.Length)
        {
            vLabel.text = builder.Append(strLabel.Substring(0, 1)).Append("[00000000]").Append(strLabel).Append("[-]").Append(
                strLabel.Substring(1)).Append(sColon).ToString();
        }
        else if (3 == strLabel.Length)
        {
            vLabel.text = builder.Append(strLabel.Substring(0, 1)).Append("[00000000]x[-]").Append(
                strLabel.Substring(1, 1)).Append("[00000000]x[-]").Append(strLabel.Substring(2)).Append(sColon).ToString();
        }
        else
        {
            vLabel.text = builder.Append(strLabel).Append(sColon).ToString();
        }
        MyStrBuilder.Recycle(builder);
    }

    public static string FormatAttrStr(string str, string sColon = "：")
    {
        // Builds the same padded text as AdjustLabelXSpace but returns it instead of writing it to
        // a label.
        StringBuilder builder = MyStrBuilder.Get();

        if (2 == str.Length)
        {
            builder.Append(str.Substring(0, 1)).Append("[00000000]").Append(str).Append("[-]").Append(
                str.Substring(1)).Append(sColon);
        }
        else if (3 == str.Length)
        {
            builder.Append(str.Substring(0, 1)).Append("[00000000]x[-]").Append(
                str.Substring(1, 1)).Append("[00000000]x[-]").Append(str.Substring(2)).Append(sColon);
        }
        else
        {
            builder.Append(str).Append(sColon);
        }

        var strFinal = builder.ToString();
        MyStrBuilder.Recycle(builder);
        return strFinal;
    }

    // 设置战斗力
    public static void SetCombat(long nCombat, UIGrid parent, string sp = "")
    {
        // Writes nCombat one decimal digit per grid child, least significant digit at the last
        // child and moving left, then hides every child before the last one written. Example with
        // six children and 305: children 5, 4 and 3 get sp+"5", sp+"0" and sp+"3", and children 0
        // to 2 are hidden. A value of 0 still shows one "0", and digits beyond the child count are
        // dropped.
        int nLastActiveIndex = 0;
        long nTemp = nCombat;
        for (int i = parent.transform.childCount - 1; i >= 0; i--)
        {
            long nOneNumber = nTemp % 10;
            var one = parent.transform.GetChild(i);
            one.gameObject.SetActive(true);
            UIManager.SetSprite(one.GetComponent<UISprite>(), sp + nOneNumber);
            nLastActiveIndex = i;

            nTemp /= 10;
            if (nTemp <= 0) break;
        }
        for (int i = 0; i < nLastActiveIndex; ++i)
        {
            parent.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Reposition runs after the hiding so the grid lays out only the active digits.
        parent.Reposition();
    }

    // 设置场景名

    public static void SetSceneLabel(UILabel label, int nSceneClassId, int nSceneInstId, bool bShowLine = true)
    {
        // Nothing is written when the scene class has no row. The dictionary suffix, built from
        // the instance id plus one, is appended unless the scene's Type is 2, or its SceneID is
        // 100 and bShowLine is false.
        Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneClassId);
        if(sceneData != null)
        {
            bool bFinalShow = true;
            if (sceneData.Type == 2)
            {
                bFinalShow = false;
            }
            else if(sceneData.SceneID == 100 && !bShowLine)
            {
                bFinalShow = false;
            }

            string strSceneName = sceneData.Name;
            if (bFinalShow)
            {
                strSceneName += StrDictionary.GetClientDictionaryString(1672081, nSceneInstId+1); ;
            }
            UIManager.SetLabel(label, strSceneName);
        }
    }

    // 获得格式化的属性名
    public static string GetFormatAttrName(int nId, bool isFormat = true)
    {
        // When isFormat is set and the string has at most two characters, the result of
        // ChatTool.SetTextColor on the whole string is inserted after the first character. With
        // isFormat false, the dictionary string is returned as is.
        string str = StrDictionary.GetClientDictionaryString(nId);
        if (isFormat && str.Length <= 2)
        {
            str = str.Insert(1, ChatTool.SetTextColor("[00000000]", str));
        }
        return str;
    }

    /// <summary>
    /// 功能：如果有对象池，获取对象池里的，没有，创建新的
    /// 参数：
    /// nIndex：对象池 序号
    /// parent：要克隆的父节点
    /// prefab：要克隆的预制体
    /// 返回：克隆的GameObject
    /// </summary>
    public static GameObject GetOrCreateGo(int nIndex, Transform parent, GameObject prefab)
    {
        // Reuses the child at nIndex when one exists; otherwise NGUITools.AddChild clones prefab
        // under parent and appends it at the end. Indexes therefore have to be filled in order
        // from 0: asking for index 5 with only three children creates the new object at index 3.
        // The returned object is always active.
        GameObject go = null;
        if (nIndex < parent.childCount)
        {
            go = parent.GetChild(nIndex).gameObject;
        }
        else
        {
            go = NGUITools.AddChild(parent.gameObject, prefab);
        }

        go.SetActive(true);
        return go;
    }

    /// <summary>GetOrCreateGo, leaving the object active or inactive as bActive says.</summary>
    public static GameObject GetOrCreateGo(int nIndex, Transform parent, GameObject prefab, bool bActive)
    {
        // The base overload activates the object first; only then is the requested state applied.
        GameObject go = GetOrCreateGo(nIndex, parent, prefab);
        go.SetActive(bActive);
        return go;
    }

    /// <summary>
    /// After filling indexes 0 to n-1 with GetOrCreateGo, passing n hides the leftover children. A
    /// start index at or beyond childCount does nothing.
    /// </summary>
    public static void SetChildActiveFalse(int nStartIndex, Transform parent)
    {
        for (int i = nStartIndex; i < parent.childCount; ++i)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }

    // 获取一次领取50个所需要的VIP
    private static int GetDrawTimesByVIPLimit()
    {
        // VIPList is indexed by the player's VIP level, and the entry for that level is returned
        // when it is positive. A missing row, a level outside the list or a non-positive entry all
        // give 0.
        Tab_VIPLimit vipLimitData = DataInstance<Tab_VIPLimit>.Instance.GetDataById(35);
        if (vipLimitData != null)
        {
            int nVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            if (0 <= nVipLvl && nVipLvl < vipLimitData.VIPList.Count)
            {
                int nVipRequire = vipLimitData.VIPList[nVipLvl];
                if (nVipRequire > 0)
                {
                    return nVipRequire;
                }
            }
        }
        return 0;
    }

    // 是否开启一次领取50个
    public static bool CanDrawFifty()
    {
        // True exactly when the current VIP level has a positive entry in the list.
        if (GetDrawTimesByVIPLimit() > 0)
        {
            return true;
        }
        return false;
    }

    // 获取更多领取的次数
    public static int GetMoreDrawTimes()
    {
        // 如果配了摇奖次数，取摇奖次数
        int nMore = GetDrawTimesByVIPLimit();
        // 没有配摇奖次数，取最小VIP对应的次数
        if (nMore <= 0)
        {
            // Fallback when the current level has no entry: the first positive entry in list
            // order. Example: VIPList [0, 0, 50] at VIP 1 gives 50 from index 2. The result stays
            // 0 when the row is missing or no entry is positive.
            Tab_VIPLimit vipLimitData = DataInstance<Tab_VIPLimit>.Instance.GetDataById(35);
            if (vipLimitData != null)
            {
                for (int i = 0; i < vipLimitData.VIPList.Count; i++)
                {
                    if (vipLimitData.VIPList[i] > 0)
                    {
                        nMore = vipLimitData.VIPList[i];
                        break;
                    }
                }
            }
        }
        return nMore;
    }

    public static int GetTenDrawTimes()
    {
        // Uses Param from the client config row, or 10 when the row is missing.
        Tab_ClientConfig data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16701);
        if (data != null)
            return data.Param;
        else
            return 10;
    }
}
