/*
 * Builds, serializes and interprets chat hyperlinks held as UrlData: display text, start offset in
 * the message, a numeric link type and string parameters. It also supplies channel colors, sprites
 * and labels, searches for emotion tokens and strips configured characters. A link travels as
 * "ShowStr_StartPos_UrlType_params" entries joined by "|" through SetUrlDataToString and
 * GetUrlDataFromString, and is rendered as NGUI "[url=...]" markup with a type-dependent color.
 * When a link is clicked, OnClickLink splits its "type_params" string again, checks the fields for
 * that type, and then opens tips or UI, fires events or sends a network request. Lists handed out
 * by GetUrlDataFromString come from MyListPool and go back through RecleUrlDataList. The only data
 * kept between calls is the shieldingSymbol set, which is filled from the symbol table when the
 * class is first touched and read by CleanString.
 */
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// All members are static, and shieldingSymbol is the only field that keeps data between calls.
/// </summary>
class ChatTool
{
    /// <summary>
    /// Delegates to the chat manager's allocator; this class keeps no ChatInfo instances of its
    /// own.
    /// </summary>
    public static ChatInfo AllocChat()
    {
        return GameManager.gameManager.ChatManager.AllocChatInfo();
    }

    public const string MarkString = @"*";

    /// <summary>
    /// Characters that CleanString deletes from text. It holds only the first character of each row
    /// of the symbol table, so a multi-character table entry contributes just its leading
    /// character.
    /// </summary>
    public static HashSet<char> shieldingSymbol = new HashSet<char>();

    /// <summary>
    /// Runs once before the first access to ChatTool, so the set is normally populated by the time
    /// CleanString runs. The Count check only skips Init when the set already holds entries, and
    /// InitShieldingSymbolData can be called again later to reload it from the table.
    /// </summary>
    static ChatTool()
    {
        if (shieldingSymbol.Count <= 0)
        {
            Init();
        }
    }

    /// <summary>
    /// 创建url数据
    /// </summary>
    /// <param name="showStr">显示文本</param>
    /// <param name="nStartPos">起始位置</param>
    /// <param name="nType">url类型</param>
    /// <param name="param">string数组</param>
    /// <returns>urldata</returns>
    public static UrlData CreateUrlData(string showStr, int nStartPos, EChatUrlType type, params string[] param)
    {
        UrlData vUrlData = new UrlData();
        // The stored ShowStr is the display form, so for most types it gains brackets: "Sword"
        // with ITEM becomes "[Sword]", while MISSION keeps "Sword". Code that later searches
        // message text for ShowStr, such as SetUrlStartPosition, therefore looks for the bracketed
        // form.
        var vShowStr = GetUrlShowName(showStr, type);
        vUrlData.ShowStr = vShowStr;
        vUrlData.StartPos = nStartPos;
        vUrlData.UrlType = (int)type;
        // Parameters keep their order, which matters because OnClickLink and SetURLColor read them
        // by position after the link type.
        for (int i = 0; i < param.Length; i++)
        {
            vUrlData.Params.Add(param[i]);
        }
        return vUrlData;
    }

    /// <summary>
    /// Overwrites every field of an existing UrlData instead of allocating a new one, and returns
    /// that same instance, so a caller can reuse link objects.
    /// </summary>
    public static UrlData ResetUrlData(UrlData data, string showStr, int nStartPos, EChatUrlType type, params string[] param)
    {
        var vShowStr = GetUrlShowName(showStr, type);
        data.ShowStr = vShowStr;
        data.StartPos = nStartPos;
        data.UrlType = (int)type;
       
        // Without clearing, the new parameters would be appended after the old ones and shift
        // every positional field that the click handler reads.
        data.Params.Clear();
        for (int i = 0; i < param.Length; i++)
        {
            data.Params.Add(param[i]);
        }
        return data;
    }

    /// <summary>
    /// url显示的时候需要加括号[]显示
    /// 任务、成就、查看玩家、涅槃、送花的不加
    /// </summary>
    public static string GetUrlShowName(string showStr, EChatUrlType type)
    {
        // The five listed types pass through unchanged. Any other value, including an enum value
        // not listed here, is wrapped as "[" + text + "]", so an empty showStr for a bracketed
        // type yields "[]".
        var vShowStr = showStr;
        switch (type)
        {
            case EChatUrlType.MISSION:
            case EChatUrlType.ACHIEVEMENT:
            case EChatUrlType.LookOtherPlayer:
            case EChatUrlType.Nirvana:
            case EChatUrlType.OpenSendFlowerUI:
                break;
            default:
                {
                    // The pooled builder must be handed back after ToString; the returned string
                    // does not depend on it.
                    StringBuilder stringBuilder = MyStrBuilder.Get();
                    stringBuilder.Append("[");
                    stringBuilder.Append(vShowStr);
                    stringBuilder.Append("]");
                    vShowStr = stringBuilder.ToString();
                    MyStrBuilder.Recycle(stringBuilder);
                }
                break;
        }
        return vShowStr;
    }

    /// <summary>
    /// 将url list 解析为传输String
    /// </summary>
    public static string SetUrlDataToString(List<UrlData> vList)
    {
        // A null list yields an empty string, and so does an empty list, since the loop never
        // runs.
        if (vList == null)
            return "";
        StringBuilder vBuilder = MyStrBuilder.Get();
        for (int i = 0; i < vList.Count; i++)
        {
            // Each link becomes ShowStr_StartPos_UrlType followed by "_param" for each parameter.
            // For example, ShowStr "[Sword]", StartPos 4, UrlType 2 and params "1001","3" give
            // "[Sword]_4_2_1001_3". Neither separator is escaped, so the round trip through
            // GetUrlDataFromString holds only when no ShowStr or parameter contains "_" or "|".
            vBuilder.Append(vList[i].ShowStr);
            vBuilder.Append("_");
            vBuilder.Append(vList[i].StartPos);
            vBuilder.Append("_");
            vBuilder.Append(vList[i].UrlType);
            for (int j = 0; j < vList[i].Params.Count; j++)
            {
                vBuilder.Append("_");
                vBuilder.Append(vList[i].Params[j]);
            }
            // "|" goes only between entries, so two links give "a|b" with no trailing separator.
            if (i < vList.Count - 1)
            {
                vBuilder.Append("|");
            }
        }
        string str = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        return str;
    }

    /// <summary>
    /// 回收list
    /// </summary>
    public static void RecleUrlDataList(List<UrlData> list)
    {
        // Gives the list back to MyListPool, the pool that GetUrlDataFromString takes its lists
        // from. After this call the list may be handed out again, so the caller must not keep
        // using it.
        MyListPool<UrlData>.Recycle(list);
    }

    /// <summary>
    /// 解析服务器聊天数据中的UrlList 
    /// </summary>
    public static List<UrlData> GetUrlDataFromString(string url)
    {
        // The list is taken from the pool before any check, so even the empty results below are
        // pooled lists that the caller is expected to recycle.
        var vList = MyListPool<UrlData>.Get();
        if (string.IsNullOrEmpty(url))
            return vList;
        // 很坑爹，有些地方直接调ChatTool的，没有过验证，可能是搜索说有的
        if (url.Contains("Pos:") || url.Contains("FullStr:"))
        {
            // Text carrying "Pos:" or "FullStr:" is treated as a different format and produces an
            // empty list rather than being split.
            return vList;
        }
        // Inverse of SetUrlDataToString: "|" separates links and "_" separates fields. Empty
        // entries, such as one left by a trailing "|", are skipped.
        string[] urls = url.Split('|');
        for (int i = 0; i < urls.Length; i++)
        {
            if (!string.IsNullOrEmpty(urls[i]))
            {
                string[] attrs = urls[i].Split('_');
                int startPos;
                int urlType;
                // Entries with fewer than three fields, or whose second or third field is not an
                // integer, are dropped without error. "name_x_2" is skipped, while "name_7_2"
                // becomes ShowStr "name", StartPos 7, UrlType 2 with no parameters.
                if (attrs.Length < 3 || !int.TryParse(attrs[1], out startPos) || !int.TryParse(attrs[2], out urlType))
                    continue;
                UrlData vUrlData = new UrlData();
                vUrlData.ShowStr = attrs[0];
                vUrlData.StartPos = startPos;
                vUrlData.UrlType = urlType;
                // Every field after the third becomes a parameter in order, so
                // "[Sword]_4_2_1001_3" restores params "1001" and "3".
                for (int j = 3; j < attrs.Length; j++)
                {
                    vUrlData.Params.Add(attrs[j]);
                }
                vList.Add(vUrlData);
            }
        }
        return vList;
    }

    /// <summary>
    /// Expects param as pairs of (player name as a string, player guid as a boxed long). Only the
    /// names fill the dictionary template. Each name found in the resulting text gets a
    /// LookOtherPlayer link carrying its guid, and the message is posted to the team channel.
    /// </summary>
    public static void AddTeamInfoChat(int strId, params object[] param)
    {
        string teamInfoChatContent = null;
        // 对Param的长度和内容进行重组，只取偶数位
        string[] vKonkatParam = new string[param.Length != 0 ? param.Length / 2 + 1: 0];
        // Copies the even-indexed entries. The array has Length/2+1 slots, so ("A", 1L, "B", 2L)
        // becomes ["A","B",null] and the last slot stays null.
        for (int iParam = 0; iParam < param.Length; iParam += 2)
        {
            if (iParam >= param.Length || vKonkatParam.Length == 0)
                break;
            vKonkatParam[iParam / 2] = param[iParam].ToString();
        }

        // With an empty param, the template is filled with an empty argument array.
        teamInfoChatContent = StrDictionary.GetClientDictionaryString(strId, vKonkatParam);
        var vUrlDataList = MyListPool<UrlData>.Get();
        // Links are built only when at least one full pair is present.
        if (param.Length > 1)
        {
            for (int iParam = 0; iParam < param.Length; iParam += 2)
            {
                if (iParam >= param.Length)
                    break;
                if (!string.IsNullOrEmpty(teamInfoChatContent))
                {
                    var vName = param[iParam] as string;
                    // IndexOf finds the first occurrence, so a name that also appears earlier in
                    // the template text, or inside another name, anchors the link at that earlier
                    // spot. A non-string even entry makes vName null, and IndexOf then throws.
                    var vPosi = teamInfoChatContent.IndexOf(vName);
                    if (vPosi >= 0)
                    {
                        // The guid is unboxed with a (long) cast, so it must be boxed as a long; a
                        // boxed int throws InvalidCastException.
                        vUrlDataList.Add(CreateUrlData(vName, vPosi, EChatUrlType.LookOtherPlayer, ((long)param[iParam + 1]).ToString()));
                    }
                }
            }
        }
        // The pooled link list is recycled as soon as AddLocalChat returns, after which the pool
        // can hand it out again.
        GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.TEAM, teamInfoChatContent, null, vUrlDataList);
        MyListPool<UrlData>.Recycle(vUrlDataList);
    }

    /// <summary>
    /// Expects param as triples (player name, a second value, guid as a boxed long). The first two
    /// values of each triple fill the template; the third only becomes the LookOtherPlayer link
    /// parameter for the name.
    /// </summary>
    public static void AddTeamInfoChatContainLevel(int strId, params object[] param)
    {
        string teamInfoChatContent = null;
        // Reserves two slots per triple, so six entries give 6 - 2 = 4. param.Length / 3 is
        // already integer division, so FloorToInt does not change it.
        string[] vKonkatParam = new string[param.Length != 0 ? param.Length - Mathf.FloorToInt(param.Length / 3) : 0];
        int count = 0;
        for (int iParam = 0; iParam < param.Length; iParam++)
        {
            // Skips every third source entry. Tracing six entries p0..p5: the slots get p0 and p1,
            // then count jumps from 2 to 3 and slots 2 and 3 get p3 and p4. At count 6 the loop
            // stops, leaving [p0, p1, p3, p4].
            if (count % 3 == 2)
            {
                count++;
            }
            if (count >= param.Length || vKonkatParam.Length == 0)
                break;
            vKonkatParam[iParam] = param[count].ToString();
            count++;
        }

        teamInfoChatContent = StrDictionary.GetClientDictionaryString(strId, vKonkatParam);
        var vUrlDataList = MyListPool<UrlData>.Get();
        if (param.Length > 1)
        {
            // Steps a whole triple at a time, so iParam always points at a name and iParam + 2 at
            // its guid.
            for (int iParam = 0; iParam < param.Length; iParam += 3)
            {
                if (iParam >= param.Length)
                    break;
                if (!string.IsNullOrEmpty(teamInfoChatContent))
                {
                    var vName = param[iParam] as string;
                    var vPosi = teamInfoChatContent.IndexOf(vName);
                    if (vPosi >= 0)
                    {
                        // As in AddTeamInfoChat, the guid must be a boxed long for this unboxing
                        // cast.
                        vUrlDataList.Add(CreateUrlData(vName, vPosi, EChatUrlType.LookOtherPlayer, ((long)param[iParam + 2]).ToString()));
                    }
                }
            }
        }
        GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.TEAM, teamInfoChatContent, null, vUrlDataList);
        MyListPool<UrlData>.Recycle(vUrlDataList);
    }

    /// <summary>
    /// 重设urldata起始坐标，当修改了聊天内容时调用
    /// </summary>
    /// <param name="list">url数据列表</param>
    /// <param name="startIdx">起始索引</param>
    /// <param name="pos">修改处的坐标</param>
    /// <param name="length">修改长度</param>
    public static void ResetUrlDataStartPosition(List<UrlData> list, int startIdx, int pos, int length)
    {
        // A null list is ignored.
        if (list == null)
            return;
        // Only entries from startIdx onward are touched. Any link starting at or after pos moves
        // by length, which is negative for a deletion. Inserting 3 characters at 5 moves a link at
        // 10 to 13 and a link at 5 to 8, while a link at 4 stays where it is.
        for (int i = startIdx; i < list.Count; i++)
        {
            if (pos <= list[i].StartPos)
            {
                list[i].StartPos += length;
            }
        }
    }

    /// <summary>
    /// 判断urldata是否可以加入list
    /// 比较类型，参数，展示名称都一样
    /// </summary>
    public static bool CanAddUrlData(List<UrlData> list, string showStr, int nType, params string[] param)
    {
        // The caller passes the raw name, which is bracketed here the same way CreateUrlData
        // stores it, so the comparison with stored ShowStr values lines up.
        var vShowStr = GetUrlShowName(showStr, (EChatUrlType)nType);
        for (int i = 0; i < list.Count; i++)
        {
            //类型展示名称
            if (list[i].ShowStr == vShowStr && list[i].UrlType == nType)
            {
                bool canAdd = false;
                // A match needs the same parameter count and each parameter equal by string value
                // at the same position. A different count alone makes the entry count as
                // different.
                if (list[i].Params.Count == param.Length)
                {
                    canAdd = true;
                    //参数
                    for (int j = 0; j < list[i].Params.Count; j++)
                    {
                        if (list[i].Params[j] != param[j])
                            canAdd = false;
                    }
                }
                // Returns false at the first exact duplicate and true otherwise, including for an
                // empty list.
                if (canAdd)
                    return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 获取完整url
    /// </summary>
    public static string GetFullUrlString(UrlData vUrlData)
    {
        // Builds NGUI link markup: UrlType 2, params "1001","3" and ShowStr "[Sword]" give
        // "[url=2_1001_3][u][Sword][/u][/url]". The text between "[url=" and "]" is the same
        // string GetUrlString returns, which is the form OnClickLink and GetUrlDataByUrlstr take.
        StringBuilder vBuilder = MyStrBuilder.Get();
        vBuilder.Append("[url=");
        vBuilder.Append(vUrlData.UrlType);
        for (int i = 0; i < vUrlData.Params.Count; i++)
        {
            vBuilder.Append("_");
            vBuilder.Append(vUrlData.Params[i]);
        }
        vBuilder.Append("][u]");
        vBuilder.Append(vUrlData.ShowStr);
        vBuilder.Append("[/u][/url]");
        string str = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        return str;
    }
    /// <summary>
    /// 获取url参数
    /// </summary>
    public static string GetUrlString(UrlData vUrlData)
    {
        // Leaves out ShowStr and StartPos, so links with the same type and parameters produce the
        // same key. With no parameters the result is just the type number, such as "5".
        StringBuilder vBuilder = MyStrBuilder.Get();
        vBuilder.Append(vUrlData.UrlType);
        for (int i = 0; i < vUrlData.Params.Count; i++)
        {
            vBuilder.Append("_");
            vBuilder.Append(vUrlData.Params[i]);
        }
        string str = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        return str;
    }

    /// <summary>
    /// 花名册匹配表情[:id]
    /// </summary>
    public static bool IsContainEmotion(string text, string anatext, out int startIdx, out int endIdx, out string symbol)
    {
        //解析出来的左右坐标
        startIdx = 0;
        // These defaults cover the early false return. Later false returns can leave partly
        // advanced indices, so the out values are meaningful only when the result is true.
        endIdx = 0;
        symbol = "";

        //字段中不存在此符号放心大胆的往后面执行
        if (!text.Contains(anatext))
        {
            // anatext must occur inside text. hadCal below is its offset in text, and every index
            // this method reports is measured in text, not in anatext.
            return false;
        }
        //[之前的长度
        int hadCal = 0;

        //记录总共计算了多少长度坐标计算能直接用
        hadCal = text.IndexOf(anatext);

        //得到搜索到的表情起始符号所在位置
        startIdx = hadCal;
        //临时左右坐标逆推法
        endIdx = hadCal;


        // canFindText loses its front each time a "[:" candidate is rejected, and startIdx
        // advances by the same amount. That keeps startIdx + findPosTemp equal to the position in
        // text of the current "[".
        string canFindText = anatext;//用来pos索引查询的字段，每次刷新片段
        string refushPos = anatext;//当查询pos不符合查询条件的时候刷新坐标点

        //存储临时计算所在的绝对位置
        int findPosTemp = 0;


        //存储临时计算所得到的右中括号所在的绝对位置
        int findRightPosTemp = 0;

       //死循环的保护措施
        int maxLoop = 100;
        // Each pass tests one "[:" candidate. In "[:9][:12]", when 9 has no expression row, the
        // first pass rejects "[:9]", canFindText becomes ":9][:12]" and startIdx becomes 1. The
        // second pass finds "[:" at 3 (4 in text) and its "]" at 8, reads body "12", and on a hit
        // returns startIdx 4, endIdx 8 and symbol "[:12]".
        while (true)
        {
            maxLoop -= 1;
            // Caps the scan at 100 candidates; reaching the cap logs the text and reports no
            // emotion.
            if (maxLoop < 0)
            {
                UnityEngine.Debug.LogError("IsContainEmotion:无法解析 " + text);
                return false;
            }

            if (!canFindText.Contains("[:"))
            {
                return false;
            }
            //当前可计算的片段中的[所在的位置
            findPosTemp = canFindText.IndexOf("[:");

            //刷新到可查询的位置
            refushPos = anatext;
            //可查询６位置[找到下一个就停止查找
            endIdx = hadCal;
            // Restarts from the beginning of anatext each time and walks its "]" characters from
            // left to right. It stops at the first one lying more than two characters past the
            // current "[", which leaves at least one character between "[:" and "]". endIdx
            // accumulates the offset in text of the remaining refushPos.
            while (true)
            {
                if (!refushPos.Contains("]"))
                {
                    return false;
                }
                // With no further "]", the search ends with false, even if later candidates exist.
                findRightPosTemp = refushPos.IndexOf("]");
                //起始位置坐标只有向右移动才能查询到，某次查询的结果向左，出现
                if (endIdx + findRightPosTemp > startIdx + findPosTemp + 2)
                {
                    break;
                }
                //移动搜索起点(移动到下一组【符号之前)
                endIdx = endIdx + (findRightPosTemp + 1);
                //记录已近查询的位置
                refushPos = refushPos.Remove(0, findRightPosTemp + 1);
            }

            //尝试解析表情内容
            int tempNum = -1;
            // The body between "[:" and "]" must parse as an integer. In "hi [:12]" the "[" is at
            // 3 and the "]" at 7, so the substring starts at 5 with length 7 - 3 - 2 = 2, giving
            // "12". A non-numeric body ends the whole search with false instead of moving on to
            // the next candidate.
            if (!int.TryParse(text.Substring(findPosTemp + startIdx + 2, endIdx + findRightPosTemp - findPosTemp - startIdx - 2), out tempNum))
            {
                break;
            }

            tempNum = -1;
            tempNum = int.Parse(text.Substring(findPosTemp + startIdx + 2, endIdx + findRightPosTemp - findPosTemp - startIdx - 2));
            // Only ids present in the expression table count; an unknown id moves the search past
            // this "[".
            if (DataInstance<Tab_ChatExpression>.Instance.GetDataById(tempNum) != null)
            {
                //找到表情
                endIdx = endIdx + findRightPosTemp;
                //整理数据
                startIdx = startIdx + findPosTemp;

                // The symbol includes both brackets, so endIdx is inclusive: startIdx 3 and endIdx
                // 7 give the five characters "[:12]".
                symbol = text.Substring(startIdx, endIdx - startIdx + 1);
                return true;
            }

            //当前查询内容不是表情，需要往后找
            canFindText = canFindText.Remove(0, findPosTemp + 1);
            //还原到下次计算的准备点hadCal
            startIdx = startIdx + findPosTemp + 1;
        }
        return false;
    }

    /// <summary>
    /// 计算前准备工作
    /// </summary>
    public static void SetUpNGUIText(UILabel nLabel)
    {
        // A null label leaves NGUIText untouched.
        if (nLabel == null)
            return;
        // Loads this label's font and layout into NGUIText's shared static settings. The
        // StripSymbols and CalculatePrintedSize calls in GetUrlPositionInLabel measure with
        // whatever is set here, so this has to run first.
        nLabel.UpdateNGUIText();
        // Turns on markup parsing so that color and link tags are not measured as visible text,
        // and sets a very large rect width of 1000000.
        NGUIText.encoding = true;
        NGUIText.symbolStyle = NGUIText.SymbolStyle.Colored;
        NGUIText.rectWidth = 1000000;
    }

    /// <summary>
    /// 匹配文本块：文本块++显示文本，文本块--超链接地址
    /// </summary>
    /// <param name="nLabel"></param>
    /// <param name="strUrl"></param>
    /// <param name="nPos"></param>
    /// <param name="bRight">是找右边的文本块，还是左边的文本块</param>
    /// <returns></returns>
    public static bool GetUrlPositionInLabel(UILabel nLabel, string strUrl, out Vector3 nPos, bool bRight = true)
    {
        // nPos stays zero on every false return.
        nPos = Vector3.zero;
        bool ret = false;
        if (string.IsNullOrEmpty(strUrl) == true)
            return ret;
        //计算前准备
        SetUpNGUIText(nLabel);
        //取出整个label信息
        var vOldText = nLabel.text;
        //超链接地址里不包含要匹配的内容，返回
        if (!vOldText.Contains(strUrl))
            return ret;
        // From here the result is true even when the measured text is empty, in which case the
        // loop below runs once over an empty string.
        ret = true;
        // With bRight the visible text is measured up to the end of strUrl, otherwise up to its
        // start. For label text "AB" + strUrl, the two cases measure "AB" + strUrl and "AB". Only
        // the first occurrence of strUrl is used.
        if (bRight)
        {
            vOldText = vOldText.Substring(0, vOldText.IndexOf(strUrl) + strUrl.Length);
        }
        else
        {
            vOldText = vOldText.Substring(0, vOldText.IndexOf(strUrl));
        }

        // Markup is removed so that only characters that are actually drawn take part in the width
        // and line counting below.
        vOldText = NGUIText.StripSymbols(vOldText);

        int index = 0;
        Vector2 size = Vector2.zero;

        //获取label行高
        float v_textHeight = nLabel.height;
        // The line height is the printed height of the first visible character; the label's own
        // height is used only when nothing precedes the match.
        if (!string.IsNullOrEmpty(vOldText))
            v_textHeight = NGUIText.CalculatePrintedSize(vOldText.Substring(0, 1)).y;

        float v_heightOver = 0;

        float v_lineCount = 1;
        //逐个字遍历文本块，以计算文本块结束在当前行还是下一行
        for (int i = 0; i <= vOldText.Length; i++)
        {
            // Measures the segment from index up to i. Once the segment is taller than one line,
            // the text has broken: index moves back to i - 1 so the next measurement starts with
            // the character that moved to the new line, and v_heightOver keeps the extra height of
            // that measurement.
            size = NGUIText.CalculatePrintedSize(vOldText.Substring(index, i - index));
            if (size.y > v_textHeight)
            {
                //计算出多出行的高度和行数
                v_heightOver = size.y - v_textHeight;
                v_lineCount++;

                index = i - 1;
            }
            // x follows the width of the segment on the current line.
            nPos.x = size.x;
            //处理末位置问题，以及行数问题
            if (i == vOldText.Length)
            {
                // At the end, x becomes the width of the last line segment, truncated to an
                // integer, plus 1.
                nPos.x = (int)NGUIText.CalculatePrintedSize(vOldText.Substring(index, i - index)).x + 1;
            }
        }

        // Simplifies to 3 - v_heightOver * (v_lineCount - 1). A single line gives y = 3, and two
        // lines with 20 extra height give 3 - 20 = -17.
        nPos.y = -(v_heightOver * (v_lineCount - 1) + v_textHeight) + v_textHeight + 3;

        return ret;
    }

    /// <summary>
    /// 通过url号 查找url
    /// </summary>
    public static UrlData GetUrlDataByUrlstr(List<UrlData> nUrlList, string nUrl)
    {
        // Compares each entry's GetUrlString key with nUrl and returns the first match, or null
        // when none matches. ShowStr is not compared, so of two links with the same type and
        // parameters the earlier one wins.
        UrlData vUrlData = null;
        for (int i = 0; i < nUrlList.Count; i++)
        {
            if (GetUrlString(nUrlList[i]).Equals(nUrl))
            {
                vUrlData = nUrlList[i];
                break;
            }
        }
        return vUrlData;
    }

    public static void SetUrlShowStrIDToString(List<UrlData> nUrlList)
    {
        // A null list is ignored. A ShowStr that parses as an integer is replaced by the client
        // dictionary string with that id, so ShowStr "1205" becomes the text of entry 1205; any
        // other ShowStr is left as it is.
        if (nUrlList == null)
            return;
        for (int i = nUrlList.Count - 1; i >= 0; i--)
        {
            int id = -1;
            if (int.TryParse(nUrlList[i].ShowStr, out id))
            {
                nUrlList[i].ShowStr = StrDictionary.GetClientDictionaryString(id);
            }
        }
    }

    /// <summary>
    /// 如果文本可能被修改了可以使用这个方式修改urldata的起始位置
    /// </summary>
    public static void SetUrlStartPosition(string str, List<UrlData> nUrlList)
    {
        if (nUrlList == null)
            return;

        // Walks backward so that RemoveAt does not shift entries that are still to be visited.
        for (int i = nUrlList.Count - 1; i >= 0; i--)
        {
            string url = nUrlList[i].ShowStr;
            // A link that already has a position (0 or more) keeps it and is dropped only when str
            // no longer contains its ShowStr anywhere; the position itself is not rechecked.
            if (nUrlList[i].StartPos >= 0)
            {
                if (!str.Contains(url))
                {
                    nUrlList.RemoveAt(i);
                }
            }
            else
            {
                //找到url所在的起始位置
                var index = str.IndexOf(url);
                // A negative StartPos marks an unplaced link. It takes the first occurrence of its
                // ShowStr in str, or is removed when the text has none.
                if (index >= 0)
                {
                    if (!str.Substring(index, url.Length).Equals(url))
                    {
                        nUrlList.RemoveAt(i);
                        continue;
                    }
                }
                else
                {
                    nUrlList.RemoveAt(i);
                    continue;
                }
                nUrlList[i].StartPos = index;
            }
        }
    }

    /// <summary>
    /// Returns false and changes nothing if any argument is null or if any link's ShowStr is
    /// missing from strParam. Otherwise it places the links using a "{n}" template, where str is
    /// the template before substitution and strParam holds the values in placeholder order.
    /// </summary>
    public static bool SetUrlStartPosition(string str, List<UrlData> strUrl, string[] strParam)
    {
        bool flag = false;

        if (str == null)
        {
            return false;
        }
        if (strUrl == null)
        {
            return false;
        }
        if (strParam == null)
        {
            return false;
        }

        flag = true;
        for (int i = 0; i < strUrl.Count; i++)
        {
            var chatItem = strUrl[i];
            string keyWord = chatItem.ShowStr;
            // Contains on the array is the LINQ extension, which does an exact string comparison.
            if (!strParam.Contains(keyWord))
            {
                flag = false;
                break;
            }
        }

        if (flag)
        {
            //获取正确位置Dictionary
            Dictionary<string, int> indexDictionary = GetIndexDic(str, "{", "}", strParam);

            // Links whose name got no position keep their old StartPos, and the method still
            // returns true.
            for (int i = 0; i < strUrl.Count; i++)
            {
                string keyWord = strUrl[i].ShowStr;
                if (indexDictionary.ContainsKey(keyWord))
                {

                    strUrl[i].StartPos = indexDictionary[keyWord];
                }
            }
        }

        return flag;
    }

    /// <summary>
    /// Maps each parameter text to where it starts in the template once every placeholder is
    /// replaced. Parameters are consumed in the order the placeholders appear, not by the number
    /// inside the braces, so "{1} gave {0}" with ["Tom","Sword"] maps "Tom" to 0.
    /// </summary>
    private static Dictionary<string, int> GetIndexDic(string str, string starStr, string endStr, string[] strParam)
    {
        int lastIndex = 0;
        int nextIndex = 0;
        //替代字符的数量
        int startOffset = 0;
        int shift = 0;

        Dictionary<string, int> indexDictionary = new Dictionary<string, int>();
        // Continues while both an opening and a closing marker can be found at or after lastIndex.
        while (str.IndexOf(starStr, lastIndex) != -1 && str.IndexOf(endStr, lastIndex) != -1)
        {
            nextIndex = str.IndexOf(starStr, lastIndex);
            int endIndex = str.IndexOf(endStr, lastIndex);
            // Moves past the closing marker. This uses starStr's length, which equals endStr's for
            // the "{" and "}" used here.
            lastIndex = endIndex + starStr.Length;
            int flag;
            // Only braces enclosing an integer count as placeholders. Others, such as "{a}", are
            // skipped; because shift is not updated for them, they stay in place as literal text.
            if (int.TryParse(str.Substring(nextIndex + 1, endIndex - nextIndex - 1), out flag))
            {
                // Placeholders beyond the number of parameters are ignored.
                if (startOffset < strParam.Length)
                {
                    int index = 0;
                    // The position is shifted by the length change of every earlier placeholder,
                    // each "{n}" being replaced by its parameter. Example:
                    // in "{0} gave {1}" with "Tom" and "Sword", {1} is at 9, giving 9+3-3 = 9,
                    // which is where "Sword" starts in "Tom gave Sword".
                    if (startOffset >= 1)
                    {
                        index = nextIndex + shift;
                    }
                    else
                    {
                        index = nextIndex;
                    }
                    // A repeated parameter text keeps the position of its first placeholder.
                    indexDictionary.TryAdd(strParam[startOffset], index);
                    shift += strParam[startOffset].Length - (endIndex - nextIndex + 1);
                    startOffset += 1;
                }
            }
        }

        return indexDictionary;
    }

    public static string SetURLColor(string url, string showName)
    {
        // url is in the GetUrlString form "type_param1_param2...". Fewer than two fields, or a
        // type that is not an integer, gives white.
        var vStr = url;
        string[] strs = vStr.Split('_');
        if (strs.Length < 2)
            return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
        int iType = -1;
        if (!int.TryParse(strs[0], out iType))
            return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
        // Only the first two parameters matter for coloring.
        return SetURLColor((EChatUrlType)(iType), strs.Length > 1 ? strs[1] : null, strs.Length > 2 ? strs[2] : null, showName);
    }

    public static string SetURLColor(UrlData url, string showName)
    {
        // A null link gives white.
        if (url == null)
            return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
        return SetURLColor((EChatUrlType)url.UrlType
            , url.Params.Count > 0 ? url.Params[0] : null
            , url.Params.Count > 1 ? url.Params[1] : null, showName);
    }

    public static string SetURLColor(EChatUrlType type,string param1,string param2, string showName)
    {
        // Every branch wraps showName with SetTextColor. White is the fallback whenever a needed
        // parameter is missing or does not parse.
        switch (type)
        {
            // For EQUIP, param2 is a quality index into ChatItemQualityColor: "3" picks entry 3,
            // while "-1" or a value at or beyond the array length gives white.
            case EChatUrlType.EQUIP:
                if (string.IsNullOrEmpty(param2))
                {
                    return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                }
                else
                {
                    int quality = -1;
                    if (!int.TryParse(param2, out quality))
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    if (quality < 0 || quality >= ColorManager.ChatItemQualityColor.Length)
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    return SetTextColor(ColorManager.ChatItemQualityColor[quality], showName);
                }
            // For ITEM, param1 is the item id and the quality comes from ItemTool; only qualities
            // 0 to 9 are accepted.
            case EChatUrlType.ITEM:
                {
                    int itemId = -1;
                    if (!int.TryParse(param1, out itemId))
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    int quality = Games.Item.ItemTool.GetItemQuality(itemId);
                    if (quality < 0 || quality >= 10)
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    return SetTextColor(ColorManager.ChatItemQualityColor[quality], showName);
                }
            // ShenShouItem, ZhanJiaItem and XingHunEquip use param2 as an id into their own tables
            // and take the color from that row's Quality; a missing row gives white.
            case EChatUrlType.ShenShouItem:
            {
                if (string.IsNullOrEmpty(param2))
                {
                    return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                }
                else
                {
                    int quality = -1;
                    if (!int.TryParse(param2, out quality))
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    Tab_ShenShouEquipBase dataById =
                        DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(quality);
                    if (dataById == null)
                    {
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    }
                    return SetTextColor(ColorManager.ChatItemQualityColor[dataById.Quality], showName);
                }
            }
            case EChatUrlType.ZhanJiaItem:
            {
                if (string.IsNullOrEmpty(param2))
                {
                    return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                }
                else
                {
                    int quality = -1;
                    if (!int.TryParse(param2, out quality))
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    Tab_ShenWangZhanJiaEquip dataById =
                        DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(quality);
                    if (dataById == null)
                    {
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    }
                    return SetTextColor(ColorManager.ChatItemQualityColor[dataById.Quality], showName);
                }
            }
            case EChatUrlType.XingHunEquip:
            {
                if (string.IsNullOrEmpty(param2))
                {
                    return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                }
                else
                {
                    int quality = -1;
                    if (!int.TryParse(param2, out quality))
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    Tab_CommonItem dataById =
                        DataInstance<Tab_CommonItem>.Instance.GetDataById(quality);
                    if (dataById == null)
                    {
                        return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
                    }
                    return SetTextColor(ColorManager.ChatItemQualityColor[dataById.Quality], showName);
                }
            }
            // Team links are always blue, and LookOver links use a fixed color tag, whatever their
            // parameters.
            case EChatUrlType.FORMTEAM:
            {
                return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.BLUE], showName);
            }
            case EChatUrlType.LookOver:
            {
                return SetTextColor("[96abacff]", showName);
            }
            default:
                return SetTextColor(ColorManager.ChatURLColor[(int)ChatURLColor.WHITE], showName);
        }
    }

    /// <summary>
    /// url is in the GetUrlString form "type_params", and at least two fields with an integer type
    /// are required. Each case then parses the fields it needs by position and returns without any
    /// feedback when one is missing or fails to parse. bIsRight is passed on to item and equipment
    /// tips, isKuaFu blocks the player, Nirvana and guild-apply links, and chatInfo is read only by
    /// the player and flower cases.
    /// </summary>
    public static void OnClickLink(string url, bool bIsRight = true, bool isKuaFu = false, ChatInfo chatInfo = null)
    {
        var vChatMgr = GameManager.gameManager.ChatManager;
        var vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        var vStr = url;
        string[] strs = vStr.Split('_');
        if (strs.Length < 2)
            return;
        int iType = -1;
        if (!int.TryParse(strs[0], out iType))
            return;
        EChatUrlType type = (EChatUrlType)iType;
        switch (type)
        {
            case EChatUrlType.ITEM:
                {
                    // Field 1 is an item template id. JieYuan items get a tip built from a new
                    // unit carrying only the id; everything else gets a CItem holding just the
                    // template id and guid -1.
                    int template = -1;
                    if (!int.TryParse(strs[1], out template))
                        return;
                    if (Games.Item.ItemTool.GetItemClass(template) == EItemClass.EItem_JieYuan)
                    {
                        GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
                        WELTATROJieYuanItemUnit equip = new WELTATROJieYuanItemUnit();
                        equip.Id = template;
                        Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, equip);
                    }
                    else
                    {
                        Games.Item.CItem item = new Games.Item.CItem();
                        item.ItemId = template;
                        item.ItemGuid = -1;
                        Singleton<TipsManager>.Instance.ShowCommonItemTips(item, bIsRight, GameManager.gameManager.PlayerDataPool.ChatUrlPosition);
                    }
                }
                break;
            case EChatUrlType.EQUIP:
                {
                    // Field 1 is the equipment guid. The chat manager's cached copy is shown when
                    // present; otherwise the server is asked for it with the link type and guid.
                    ulong guid = 0;
                    if (!ulong.TryParse(strs[1], out guid))
                        return;
                    ShowItem chatShowEquip = vChatMgr.GetChatShowEquip(guid);
                    if (chatShowEquip != null)
                    {
                        Games.Item.CItem equip = null;
                        // IsOtherTips starts true and is cleared only when the guid is found in
                        // the player's own backpack or equipped items. In that case the live item
                        // and the current tattoo level replace the cached ones, and the tip is
                        // shown as the player's own equipment.
                        GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
                        //判断是否能找到对应的装备,且属于我自己的预设
                        if (IsMyEquip(chatShowEquip.Equip.ItemGuid, out equip))
                        {
                            GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
                            if (equip != null)
                            {
                                chatShowEquip.Equip = equip;
                                chatShowEquip.TattooLevel = GameManager.gameManager.PlayerDataPool.InlayData.GetTattooLevel();
                            }
                        }
                        if (GameManager.gameManager.OtherPlayerData.IsOtherTips)
                        {
                            Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, bIsRight, null, false, false, null, true, chatShowEquip);
                        }
                        else
                        {
                            Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, bIsRight, chatShowEquip.Equip, false, null,false);
                        }
                    }
                    else
                    {
                        CG_ChatClickUrl_Ask ask = new CG_ChatClickUrl_Ask();
                        ask.Type = (int)type;
                        ask.Guid = guid;
                        NetworkSystem.Instance.SendMessage(ask);
                    }
                }
                break;
            case EChatUrlType.MISSION:
                {
                    int missionId = -1;
                    if (!int.TryParse(strs[1], out missionId))
                        return;
                    // Mission links open the chat mission panel through one of two events, chosen
                    // by whether the friend UI is currently open.
                    if (UIManager.GetUIByUIInfo(UIInfo.FriendUI) != null)
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenChatMissionPanelInFriendUI, missionId);
                    }
                    else
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenChatMissionPanel, missionId);
                    }
                }
                break;
            case EChatUrlType.FORMTEAM:
                {
                    // Needs five fields: type, team platform id, team id, minimum limit and
                    // maximum limit.
                    if (strs.Length < 5)
                        return;
                    int teamSource = -1;
                    if (!int.TryParse(strs[1], out teamSource))
                        return;
                    Tab_TeamPlatform teamFormation = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(teamSource);
                    if (teamFormation == null)
                        return;
                    int teamId = -1;
                    if (!int.TryParse(strs[2], out teamId))
                        return;
                    if (vMainPlayer.IsInTeam() && vMainPlayer.TeamId == teamId)
                    {
                        //已在该队伍中
                        MessageTipManager.ShowTips(1002);
                        return;
                    }
                    int minLimit = -1;
                    if (!int.TryParse(strs[3], out minLimit))
                        return;
                    int maxLimit = -1;
                    if (!int.TryParse(strs[4], out maxLimit))
                        return;
                    bool isLevelLimit = true;
                    // A negative MinLevelLimit on the platform row switches the check from Level
                    // to BigLevel. With limits 30 to 50, a player at 29 or 51 gets a tip and no
                    // request is sent.
                    if(teamFormation.MinLevelLimit < 0)
                    {
                        isLevelLimit = false;
                    }
                    var curLevel = (int)(isLevelLimit ? (eBigLevel)vMainPlayer.BaseAttr.Level : vMainPlayer.BaseAttr.BigLevel);
                    if (curLevel < minLimit || curLevel > maxLimit)
                    {
                        //大小队限制
                        MessageTipManager.ShowTips(isLevelLimit ? 1030 : 1031);
                        return;
                    }
                    // A player already in another team first sees a confirm box whose OK callback
                    // asks to join with teamId; a player in no team asks to join directly.
                    if (vMainPlayer.IsInTeam())
                    {
                        //弹出消耗提示
                        if (vMainPlayer.TeamId != teamId)
                            MessageBoxLogic.OpenOKCancelBox(
                                StrDictionary.GetClientDictionaryString(1052),
                                null,
                                new MessageBoxLogic.OnOKClickParam(GameManager.gameManager.TeamManager.RequestJoinTeamByTeamId),
                                null,
                                teamId,
                                null,
                                NGUIText.Alignment.Left,
                                -1,
                                -1);
                    }
                    else
                    {
                        GameManager.gameManager.TeamManager.RequestJoinTeam(teamId);
                    }
                }
                break;
            case EChatUrlType.ACHIEVEMENT:
                {
                    // Needs four fields: the type, the achievement id, a name shown as the owner,
                    // and the achieved time. The share event is fired from the ShowUI callback
                    // rather than right away.
                    if (strs.Length < 4)
                        return;
                    int achieveId = -1;
                    if (!int.TryParse(strs[1], out achieveId))
                        return;
                    string num = strs[2];
                    long achvedTime = -1;
                    if (!long.TryParse(strs[3], out achvedTime))
                        return;
                    UIManager.ShowUI(UIInfo.PersonShare, (bSync, vParam) =>
                    {
                        AchieveParams a = new AchieveParams();
                        a.Id = achieveId;
                        a.OwnerName = num;
                        a.AchvedTime = achvedTime;
                        CEventManager.Instance.FireEvent<AchieveParams>(EEventType.Event_ShareAchievement, a);
                    });
                }
                 break;
            case EChatUrlType.LookOtherPlayer:
                // Cross-server chat blocks viewing players, and a link to the player's own guid
                // does nothing.
                if (isKuaFu)
                {
                    MessageTipManager.ShowTips(2235);
                    return;
                }
                {
                    long guid;
                    if (!long.TryParse(strs[1], out guid))
                        return;
                    if (vMainPlayer.GUID == guid)
                    {
                        return;
                    }
                    if (chatInfo != null)
                    {
                        // For robot senders, the detail UI is filled from the ChatInfo through
                        // OpenUIOnCall_PlayerDetail. Every other case, including a null chatInfo,
                        // asks the server for the player's info by guid.
                        if (chatInfo.IsRobot)
                        {
                            UIManager.ShowUI(UIInfo.PlayerDetail, OpenUIOnCall_PlayerDetail, new object[]{ true, chatInfo });
                        }
                        else
                        {
                            CG_ChatUserInfo_Ask req = new CG_ChatUserInfo_Ask();
                            req.Guid = guid;
                            NetworkSystem.Instance.SendMessage(req);
                        }
                    }
                    else
                    {
                        CG_ChatUserInfo_Ask req = new CG_ChatUserInfo_Ask();
                        req.Guid = guid;
                        NetworkSystem.Instance.SendMessage(req);
                    }
                }          
                break;
            case EChatUrlType.AddByNotFriend:
            case EChatUrlType.LookOver:
                {
                    // Needs six fields: the type, a guid, a name passed on as text, and three
                    // integers. The fourth field reaches PreAddOrDelFriend ahead of the third.
                    if (strs.Length < 6)
                        return;
                    long friendGuid;
                    int friendParam3;
                    int friendParam4;
                    int friendParam5;
                    if (!long.TryParse(strs[1], out friendGuid)
                        || !int.TryParse(strs[3], out friendParam3)
                        || !int.TryParse(strs[4], out friendParam4)
                        || !int.TryParse(strs[5], out friendParam5))
                        return;
                    GameManager.gameManager.FriendManager.PreAddOrDelFriend(strs[2], friendParam4, friendParam3, friendGuid,true, friendParam5);
                }
                break;
            case EChatUrlType.GuildDinner:
                {
                    // Needs four fields: the link type, the dinner type, the creator guid and the
                    // end time in ticks.
                    if (strs.Length < 4)
                        return;
                    int Type;
                    long CreatorId;
                    long EndTicks;
                    if (!int.TryParse(strs[1], out Type)
                        || !long.TryParse(strs[2], out CreatorId)
                        || !long.TryParse(strs[3], out EndTicks))
                        return;
                    // Ticks outside DateTime's range would make the DateTime constructor throw, so
                    // such links stop here.
                    if (EndTicks < DateTime.MinValue.Ticks || EndTicks > DateTime.MaxValue.Ticks)
                        return;

                    // If the clicking player is the creator, a type-specific tip is shown instead
                    // of a request. An expired dinner, where server time is at or past the end
                    // time, gets a different tip.
                    if (Singleton<ObjManager>.Instance.MainPlayer.GUID == CreatorId)
                    {
                        if(Type==(int)EGuildDinnerType.GUILD_BANQUET_TREAT)
                            MessageTipManager.ShowTips(10235);
                        else if (Type == (int)EGuildDinnerType.GUILD_BANQUET_AUCTION)
                            MessageTipManager.ShowTips(10258);

                        return;
                    }
                    DateTime NowTime=ServerTimeHelper.GetCurDateTime();
                    DateTime EndTime=new DateTime(EndTicks);
                    if (NowTime>=EndTime)
                    {
                        if (Type == (int)EGuildDinnerType.GUILD_BANQUET_TREAT)
                            MessageTipManager.ShowTips(10240);
                        else if (Type == (int)EGuildDinnerType.GUILD_BANQUET_AUCTION)
                            MessageTipManager.ShowTips(10244);
                        return;
                    }

                   
                    CG_ClickGuildDinnerUrl ask = new CG_ClickGuildDinnerUrl();
                    ask.Type=Type;
                    ask.CreatorId=CreatorId;
                    ask.EndTime= EndTicks;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                break;
            case EChatUrlType.Nirvana:
                if (isKuaFu)
                {
                    MessageTipManager.ShowTips(2235);
                    return;
                }
                {
                    long Guid;
                    if (!long.TryParse(strs[1], out Guid))
                        return;
                    CG_CheckOtherPlayerInfo ask = new CG_CheckOtherPlayerInfo();
                    ask.Guid = Guid;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                break;
            case EChatUrlType.WorldBoss:
                {
                    // A parse failure leaves the switch, which here has the same effect as
                    // returning.
                    int bossId = -1;
                    if (!int.TryParse(strs[1], out bossId))
                        break;                    
                    GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(bossId);
                }
                break;
            case EChatUrlType.GoToPosition:
            case EChatUrlType.GoToPositionByGuild:
                {
                    // Needs five fields: the type, scene id, instance id and the X and Z position.
                    // float.TryParse uses the current culture, so the decimal separator in the
                    // link must match it.
                    if (strs.Length < 5)
                        return;
                    int nSceneId;
                    int nInstId;
                    float fPosX;
                    float fPosZ;
                    if (!int.TryParse(strs[1], out nSceneId)
                        || !int.TryParse(strs[2], out nInstId)
                        || !float.TryParse(strs[3], out fPosX)
                        || !float.TryParse(strs[4], out fPosZ))
                        return;
                    GoToPosition(nSceneId, nInstId, fPosX, fPosZ);
                }
                break;
            case EChatUrlType.GuildApply:
                if (isKuaFu)
                {
                    MessageTipManager.ShowTips(2235);
                    return;
                }
                // While the guild function is still locked, the tip id comes from the function
                // table row and no request is sent.
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionEnum.Guild) == false)
                {
                    Tab_FunctionBase config = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)FunctionEnum.Guild);
                    MessageTipManager.ShowTips(config.LockedTipsID);
                    break;
                }
                {
                    long guildId;
                    if (!long.TryParse(strs[1], out guildId))
                        return;
                    CG_ApplyPlayerGuild ask = new CG_ApplyPlayerGuild();
                    ask.GuildId = guildId;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                break;
            case EChatUrlType.DiamondCuiLian:
                {
                    // The refinement level in field 2 is required; without it no tip is shown.
                    int template = -1;
                    if (!int.TryParse(strs[1], out template))
                        return;
                    int cuilian = 0;
                    if (strs.Length < 3 || !int.TryParse(strs[2], out cuilian))
                        return;
                    Games.Item.CItem item = new Games.Item.CItem();
                    item.ItemId = template;
                    item.ItemGuid = -1;
                    item.CuiLianLevel = cuilian;
                    Singleton<TipsManager>.Instance.ShowCommonItemTips(item, bIsRight, GameManager.gameManager.PlayerDataPool.ChatUrlPosition);
                }
                break;
            case EChatUrlType.OpenWorldBossUI:


                // Icon types 1 and 7 are gated by their own function-open bits. Any other value
                // opens the world boss UI directly, with the type passed to its open callback.
                int iconType = -1;
                if (!int.TryParse(strs[1], out iconType))
                    break;

                if (iconType == 1)
                {
                    //副本挑战
		            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionEnum.M156_USE) == false)
		            {
                        MessageTipManager.ShowTips(14519);
			            return;
                    }
                }
                else if (iconType == 7)
                {
		            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionEnum.mats_boss) == false)
                    {
                        MessageTipManager.ShowTips(14532);
                        return;
                    }
                }

                	UIManager.ShowUI(UIInfo.WorldBossInfoUI, WorldBossUILogic.OnItemBtnClick, new object[] { iconType });
                break;
            case EChatUrlType.ShenShouItem:
                {
                    // Stores the cached item and its id in PlayerDataPool before opening the tips
                    // at the chat link position. With no cached copy, or a copy without this kind
                    // of item, the server is asked instead; the war pet and ZhanJia cases below
                    // follow the same pattern.
                    ulong guid = 0;
                    if (!ulong.TryParse(strs[1], out guid))
                        return;
                    ShowItem chatShowEquip = vChatMgr.GetChatShowEquip(guid);
                    if (chatShowEquip != null && chatShowEquip.ShenShouItem != null)
                    {
                        GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = chatShowEquip.ShenShouItem;
                        GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = chatShowEquip.ShenShouItem.Id;
                        Singleton<TipsManager>.Instance.ShowShenShouEquipTips(
                            GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, false, false, -1, null);
                    }
                    else
                    {
                        CG_ChatClickUrl_Ask ask = new CG_ChatClickUrl_Ask();
                        ask.Type = (int)type;
                        ask.Guid = guid;
                        NetworkSystem.Instance.SendMessage(ask);
                    }
                }
                break;
            case EChatUrlType.WarPetEquip:
            {
                ulong guid = 0;
                if (!ulong.TryParse(strs[1], out guid))
                    return;
                ShowItem chatShowEquip = vChatMgr.GetChatShowEquip(guid);
                if (chatShowEquip != null && chatShowEquip.WarPetEquipItem != null)
                {
                    GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem =
                        chatShowEquip.WarPetEquipItem;
                    GameManager.gameManager.PlayerDataPool.m_WarPetEquipId =
                        chatShowEquip.WarPetEquipItem.TabId;
                    Singleton<TipsManager>.Instance.ShowWarPetEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true,
                        false, false, -1, false);
                }
                else
                {
                    CG_ChatClickUrl_Ask ask = new CG_ChatClickUrl_Ask();
                    ask.Type = (int) type;
                    ask.Guid = guid;
                    NetworkSystem.Instance.SendMessage(ask);
                }
            }
                break;
            case EChatUrlType.ZhanJiaItem:
                {
                    ulong guid = 0;
                    if (!ulong.TryParse(strs[1], out guid))
                        return;
                    ShowItem chatShowEquip = vChatMgr.GetChatShowEquip(guid);
                    if (chatShowEquip != null && chatShowEquip.ZhanJiaItem !=null)
                    {
                        GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem =
                            chatShowEquip.ZhanJiaItem;
                        GameManager.gameManager.PlayerDataPool.m_ZhanJiaEquipId =
                            chatShowEquip.ZhanJiaItem.TabId;
                        Singleton<TipsManager>.Instance.ShowZhanJiaEquipTips(
                            GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, false, false, null, true);
                    }
                    else
                    {
                        CG_ChatClickUrl_Ask ask = new CG_ChatClickUrl_Ask();
                        ask.Type = (int)type;
                        ask.Guid = guid;
                        NetworkSystem.Instance.SendMessage(ask);
                    }
                }
                break;
            case EChatUrlType.OpenWorldServerUI:
                {
                    int id = -1;
                    if (!int.TryParse(strs[1], out id))
                        break;
                    UIManager.ShowUI(UIInfo.WorldServerUI, WorldServerUIControlcs.OnOpenUI, new object[] { id });
                }
                break;
            case EChatUrlType.QingXuan:
                {
                    int id = -1;
                    if (!int.TryParse(strs[1], out id))
                        break;

                    // A player without a battle camp gets a tip and is not moved.
                    if (GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp == 0)
                    {
                        MessageTipManager.ShowTips(1170051);
                        break;
                    }    

                    GameManager.gameManager.PlayerDataPool.WorldBossData.GoToWanMoDao(id);
                }
                break;
            case EChatUrlType.XingHunEquip:
            {
                ulong guid = 0;
                if (!ulong.TryParse(strs[1], out guid))
                    return;
                ShowItem chatShowEquip = vChatMgr.GetChatShowEquip(guid);
                if (chatShowEquip != null)
                {
                    // The tip is built from the cached entry's id only, again with guid -1.
                    Games.Item.CItem equipItem = new  Games.Item.CItem();
                    equipItem.ItemId = chatShowEquip.Id;
                    equipItem.ItemGuid = -1;
                    Singleton<TipsManager>.Instance.ShowCommonItemTips(equipItem, bIsRight, GameManager.gameManager.PlayerDataPool.ChatUrlPosition);
                }
                else
                {
                    CG_ChatClickUrl_Ask ask = new CG_ChatClickUrl_Ask();
                    ask.Type = (int)type;
                    ask.Guid = guid;
                    NetworkSystem.Instance.SendMessage(ask);
                }
            }
            break;
            case EChatUrlType.OpenUI:
            {
                int type2 = 0;
                if (!int.TryParse(strs[1], out type2))
                    break;
                // Sub-types 1 to 6 open the boss challenge UI on cached panel indices 0, 1, 2, 3,
                // 4 and 7 in that order. Types 2 to 6 first check a gate, either tower progress of
                // at least 101 or a function-open bit, and show a tip when it fails; unknown
                // sub-types do nothing.
                switch (type2)
                {
                    case 1:
                    {
                        UIManager.ShowUI(UIInfo.BossChallengeUI, (bSync, vParam) =>
                        {
                            UIManager.AddCacheUIInfo(0);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }
                        break;
                    case 2:
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= 101)
                        {
                            UIManager.ShowUI(UIInfo.BossChallengeUI, (bSync, vParam) =>
                            {
                                UIManager.AddCacheUIInfo(1);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(3339);
                        }   
                    }
                        break;
                    case 3:
                    {
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionEnum.M141_USE))
                        {
                            UIManager.ShowUI(UIInfo.BossChallengeUI, (bSync, vParam) =>
                            {
                                    UIManager.AddCacheUIInfo(2);
                                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(3339);
                        }   
                    }
                        break;
                    case 4:
                    {
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) FunctionEnum.Equipments))
                        {
                            UIManager.ShowUI(UIInfo.BossChallengeUI, (bSync, vParam) =>
                            {
                                UIManager.AddCacheUIInfo(3);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(3339);
                        }
                    }
                        break;
                    case 5:
                    {
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                            (int) FunctionEnum.DiamondCHeck))
                        {
                            UIManager.ShowUI(UIInfo.BossChallengeUI, (bSync, vParam) =>
                            {
                                UIManager.AddCacheUIInfo(4);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(3339);
                        }
                    }
                        break;
                    case 6:
                    {
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                            (int) FunctionEnum.HunJiangCurrencyCheck))
                        {
                            UIManager.ShowUI(UIInfo.BossChallengeUI, (bSync, vParam) =>
                            {
                                UIManager.AddCacheUIInfo(7);
                                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(3339);
                        }
                    }
                        break;
                }
            }
            break;
            case EChatUrlType.OpenLuckyPacketUI:
                // NewSendRedPack opens only when the player's level is at or above the Param of
                // client config row 8004.
                int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
                Tab_ClientConfig config2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8004);
                if (level < config2.Param)
                {
                    MessageTipManager.ShowTips(-1);
                    break;
                }
                UIManager.ShowUI(UIInfo.NewSendRedPack, null);
                break;
            case EChatUrlType.OpenSendFlowerUI:
            {
                // The flower UI event uses chatInfo's name and guid, so this link type needs a
                // non-null chatInfo.
                UIManager.ShowUI(UIInfo.FlowerUI, (a, b) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_FlowerUIOpen,chatInfo.Name, chatInfo.Guid, 103050001);
                });
            }
                break;
            case EChatUrlType.ShenYuServerUI:
                // Players already in scene class 982 get a tip. Otherwise, provided that scene row
                // exists, a request with a fixed type and boss id is sent.
                if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 982)
                {
                    //正在远古岛上
                    MessageTipManager.ShowTips(99245);
                    break;
                }
                
                Tab_SceneClass config3 = DataInstance<Tab_SceneClass>.Instance.GetDataById(982);
                if (config3 == null)
                    break;

                CG_GoToWanMoDao ask2 = new CG_GoToWanMoDao();
                ask2.Type = 0;
                ask2.BossId = 1351;
                NetworkSystem.Instance.SendMessage(ask2);
                break;
        }
    }

    private static void OpenUIOnCall_PlayerDetail(bool bSync, object[] vParam)
    {
        // vParam is the { true, chatInfo } array passed from the robot branch of OnClickLink.
        // Nothing happens if the detail UI is not present.
        GameObject go = UIManager.GetUIByUIInfo(UIInfo.PlayerDetail);
        if (go == null)
        {
            return;
        }
        PlayerDetailLogic playerDetail = ComponentFactory.Inst.GetComponent<PlayerDetailLogic>(go);
        playerDetail.IsRobot = (bool)vParam[0];
        playerDetail.SetRobotInfo(vParam[1] as ChatInfo);
        playerDetail.UpdatePosition(true);
    }

    public static void GoToPosition(int nSceneId, int nSceneInstId, float fPosX, float fPosZ)
    {
        // The current scene must have a table row, and scenes of the QingXuan type refuse teleport
        // with a tip.
        var vCurScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (vCurScene == null)
        {
            return;
        }
        else if (vCurScene.Type == (int)SceneType.CS_QINGXUAN)
        {
            //清玄不允许传送

            MessageTipManager.ShowTips(11003);
            return;
        }

        // An unknown target scene shows a tip and stops.
        Tab_SceneClass vSceneConfig = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);

        if (vSceneConfig == null)
        {
            MessageTipManager.ShowTips(1117);
            return;
        }
        string strBtnOK = StrDictionary.GetClientDictionaryString(1118);
        // The instance number is shown one-based, so instance 0 appears as the scene name followed
        // by "1".
        string strText = StrDictionary.GetClientDictionaryString(1119, vSceneConfig.Name + (nSceneInstId + 1).ToString());
        var vData = new AutoSearchPoint(nSceneId, fPosX, fPosZ, nSceneInstId);
        // Nothing moves until OK is pressed; OnGotoPosition then receives the AutoSearchPoint as
        // its parameter.
        MessageBoxLogic.OpenOKCancelBox(strText, strBtnOK, new MessageBoxLogic.OnOKClickParam(OnGotoPosition), null, vData, null,NGUIText.Alignment.Center,5,-1);
    }

    private static void OnGotoPosition(object vParam)
    {
        var vPoint = vParam as AutoSearchPoint;
        if (vPoint == null)
            return;
        var config = DataInstance<Tab_SceneClass>.Instance.GetDataById(vPoint.SceneID);
        if (config == null)
            return;
        // Below the target scene's level limit, the move is refused. When the limit exceeds 350,
        // the tip shows a dictionary prefix plus the excess, so a limit of 360 shows the prefix +
        // "10"; otherwise it shows the raw limit.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < config.LevelLimit)
        {
            int param = config.LevelLimit - 350;
            if (param > 0)
            {
                var str = StrDictionary.GetClientDictionaryString(11450) + param.ToString();
                MessageTipManager.ShowTips(11002, str);
            }
            else
            {
                MessageTipManager.ShowTips(11002, config.LevelLimit);
            }
            return;
        }

        var worldBossId = WorldBossData.GetWorldBossIdBySceneId(vPoint.SceneID);
        // A move to a different scene or instance that hosts a world boss goes through the world
        // boss request with the point; in every other case a path is built directly.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId != vPoint.SceneID || GameManager.gameManager.PlayerDataPool.CurSceneInstId != vPoint.InstId)
        {
            if (worldBossId>0)
            {
                GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(worldBossId, vPoint);
                return;
            }
        }

        // AfterAutoFindWay is passed as the callback together with the instance id, which it reads
        // as its first parameter.
        GameManager.gameManager.AutoSearch.BuildPath(vPoint, true, true, 2.0f, AfterAutoFindWay, vPoint.InstId);
    }

    private static void GoToPosition(object vParam)
    {
        // Takes a WorldBossData.PositionData, starts the same path that OnGotoPosition builds, and
        // closes the world boss detail UI.
        var vPoint = (vParam as WorldBossData.PositionData).Point;
        GameManager.gameManager.AutoSearch.BuildPath(vPoint, true, true, 2.0f, AfterAutoFindWay, vPoint.InstId);
        UIManager.CloseUI(UIInfo.WorldBossDetailInfoUI);
    }

    public static void AfterAutoFindWay(params object[] vParams)
    {
        // The first parameter is turned into an instance id through its string form. If it differs
        // from the current instance, a scene-mirror change is requested.
        int nInstId = int.Parse(vParams[0].ToString());
        if (GameManager.gameManager.PlayerDataPool.CurSceneInstId != nInstId)
        {
            CG_ChangeSceneMirror ask = new CG_ChangeSceneMirror();
            ask.SceneInstId = nInstId;
            Singleton<ObjManager>.Instance.MainPlayer.ChangeScene(ask);
        }
    }

    private static bool IsMyEquip(long lGuid, out Games.Item.CItem vItem)
    {
        // Searches the backpack before the equipped items and returns the first item with the
        // guid; vItem stays null when nothing matches.
        vItem = null;
        var vBackPackData = GameManager.gameManager.PlayerDataPool.BackPack;
        var vBackPack = vBackPackData.GetList();
        var vEquipDAta = GameManager.gameManager.PlayerDataPool.EquipPack;
        var vEquipPack = vEquipDAta.GetList();
        for (int i = 0; i < vBackPack.Count; i++)
        {
            if (vBackPack[i].ItemGuid == lGuid)
            {
                vItem = vBackPack[i];
                return true;
            }
        }
        for (int i = 0; i < vEquipPack.Count; i++)
        {
            if (vEquipPack[i].ItemGuid == lGuid)
            {
                vItem = vEquipPack[i];
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 聊天内容<color>变为目标颜色显示
    /// </summary>
    public static string SetTextColor(string color, string content)
    {
        // Wraps content in a color tag followed by the NGUI "[-]" that ends it, so "[ff0000]" and
        // "Sword" give "[ff0000]Sword[-]". color must already include its brackets.
        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append(color);
        stringBuilder.Append(content);
        stringBuilder.Append("[-]");
        string str = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        return str;
    }

    public static string GetStringByColor(Color color)
    {
        // Turns a Color into a bracketed tag in the form SetTextColor expects.
        StringBuilder vBuilder = MyStrBuilder.Get();
        vBuilder.Append("[");
        vBuilder.Append(UIManager.Instance().GetColorString(color));
        vBuilder.Append("]");
        string str = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        return str;
    }

    /// <summary>
    /// 获取频道颜色
    /// </summary>
    /// <param name="type">频道</param>
    /// <param name="style">样式,0左1右</param>
    /// <returns></returns>
    public static string GetChannalColor(EChannalType type, int style = 0)
    {

        // Several channels borrow another channel's color: PERSON uses PRIVATE, SHENYUSYSTEM and
        // XIANYUSYSTEM use SYSTEM, XIANYUSHOUT and SHENYUSHOUT use OTHER_WORLD, and OTHER_WORLD,
        // CAMP and SHENYU use WORLD. Each mapping is a single step.
        int v_Index = (int)type;
        //私聊和公共聊家族颜色一样
        if (type == EChannalType.PERSON)
            v_Index = (int)EChannalType.PRIVATE;
        else if (type == EChannalType.SHENYUSYSTEM || type == EChannalType.XIANYUSYSTEM)
            v_Index = (int)EChannalType.SYSTEM;
        else if (type == EChannalType.XIANYUSHOUT || type == EChannalType.SHENYUSHOUT)
            v_Index = (int)EChannalType.OTHER_WORLD;
        else if (type == EChannalType.OTHER_WORLD||type == EChannalType.CAMP||type == EChannalType.SHENYU)
            v_Index = (int)EChannalType.WORLD;
        // An index outside the color array returns null.
        if (v_Index < 0 || v_Index >= ColorManager.ChannalColor.Length)
            return null;
        // style selects a block of CHANNAL_NUM colors, so style 1 reads index v_Index +
        // CHANNAL_NUM. When that lies past the end of the array, the style-0 color is used
        // instead.
        if (v_Index + style * (int)EChannalType.CHANNAL_NUM < ColorManager.ChannalColor.Length)
            return ColorManager.ChannalColor[v_Index + style * (int)EChannalType.CHANNAL_NUM];
        return ColorManager.ChannalColor[v_Index];
    }

    public static string GetChannalSprite(EChannalType type)
    {
        // Channels not listed get an empty sprite name, and PRIVATE and PERSON share one sprite.
        string vURL = "";
        switch (type)
        {
            case EChannalType.WORLD:
                vURL = "talk_4";
                break;
            case EChannalType.SHOUT:
                vURL = "talk_3";
                break;
            case EChannalType.GUILD:
                vURL = "talk_5";
                break;
            case EChannalType.CURRENT:
                vURL = "talk_1";
                break;
            case EChannalType.TEAM:
                vURL = "talk_2";
                break;
            case EChannalType.FORMTEAM:
                vURL = "talk_7";
                break;
            case EChannalType.SYSTEM:
                vURL = "talk_6";
                break;
            case EChannalType.PRIVATE:
                vURL = "talk_8";
                break;
            case EChannalType.PERSON:
                vURL = "talk_8";
                break;
            case EChannalType.OTHER_WORLD:
                vURL = "talk_9";
                break;
            case EChannalType.SHENYU:
                vURL = "talk_10";
                break;
            case EChannalType.CAMP:
                vURL = "talk_11";
                break;
        }
        return vURL;
    }

    public static string GetChannelLabel(EChannalType channel)
    {
        // Unlisted channels return an empty string. CURRENT, FRIENDSYS and PRIVATE share one
        // label, as do PERSON and CHANNAL_NUM.
        string channelLabel = "";
        switch (channel)
        {
            case EChannalType.WORLD:
                channelLabel = StrDictionary.GetClientDictionaryString(1672085);
                break;
            case EChannalType.SHOUT:
                channelLabel = StrDictionary.GetClientDictionaryString(1672086);
                break;
            case EChannalType.GUILD:
                channelLabel = StrDictionary.GetClientDictionaryString(1672087);
                break;
            case EChannalType.CURRENT:
                channelLabel = StrDictionary.GetClientDictionaryString(1672088);
                break;
            case EChannalType.TEAM:
                channelLabel = StrDictionary.GetClientDictionaryString(1672089);
                break;
            case EChannalType.FORMTEAM:
                channelLabel = StrDictionary.GetClientDictionaryString(1672090);
                break;
            case EChannalType.SYSTEM:
                channelLabel = StrDictionary.GetClientDictionaryString(1672091);
                break;
            case EChannalType.FRIENDSYS:
                channelLabel = StrDictionary.GetClientDictionaryString(1672088);
                break;
            case EChannalType.PRIVATE:
                channelLabel = StrDictionary.GetClientDictionaryString(1672088);
                break;
            case EChannalType.PERSON:
                channelLabel = StrDictionary.GetClientDictionaryString(1672084);
                break;
            case EChannalType.OTHER_WORLD:
                channelLabel = StrDictionary.GetClientDictionaryString(1672092);
                break;
            case EChannalType.CHANNAL_NUM:
                channelLabel = StrDictionary.GetClientDictionaryString(1672084);
                break;
            case EChannalType.CAMP:
                channelLabel = StrDictionary.GetClientDictionaryString(1672095);
                break;
            case EChannalType.SHENYU:
                channelLabel = StrDictionary.GetClientDictionaryString(1672094);
                break;
        }
        return channelLabel;
    }

    /// <summary>
    /// 单拷贝一个urldata
    /// </summary>
    public static UrlData CloneUrlData(UrlData vSource)
    {
        // The copy gets its own parameter list, so adding or removing parameters on it leaves the
        // source unchanged; the strings themselves are immutable and can be shared.
        UrlData urlData = new UrlData();
        urlData.ShowStr = vSource.ShowStr;
        urlData.StartPos = vSource.StartPos;
        urlData.UrlType = vSource.UrlType;
        for (int i = 0; i < vSource.Params.Count; ++i)
        {
            var tempstr = vSource.Params[i];
            urlData.Params.Add(tempstr);
        }
        return urlData;
    }
    #region  [处理屏蔽符]
    /// <summary>
    /// 填入非法符号 其他的暂时没什么用处
    /// </summary>
    public static void InitShieldingSymbolData()
    {
        // Rebuilds the set from scratch, keeping only the first character of each non-empty table
        // symbol.
        shieldingSymbol.Clear();
        List<Tab_ShieldingSymbol> vList = DataInstance<Tab_ShieldingSymbol>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].StrSymbol.Length > 0 && !shieldingSymbol.Contains(vList[i].StrSymbol[0]))
            {
                shieldingSymbol.Add(vList[i].StrSymbol[0]);
            }
        }
    }

    public static string CleanString(string source)
    {
        //清除字符段中的特殊字符
        //先获取非法字符段的位置坐标

        List<int> vIndexList = MyListPool<int>.Get();
        // Collects every position holding a shielded character before removing any of them.
        for (int i = 0; i < source.Length; i++)
        {
            //是否是非法字符串段
            if (shieldingSymbol.Contains(source[i]))
            {
                vIndexList.Add(i);
            }
        }

        var target = source;

        //循环剔除非法字符段【逆序从后往前剔除】
        for (int i = vIndexList.Count - 1; i >= 0; i--)
        {
            // Removing from the highest index down keeps the lower recorded indices valid. In
            // "a#b#" with "#" shielded, positions 3 and then 1 are removed, giving "ab".
            target = target.Remove(vIndexList[i], 1);
        }

        // The index list goes back to the pool before the result is returned.
        MyListPool<int>.Recycle(vIndexList);

        return target;

    }

    /// <summary>
    /// Called by the static constructor; it only reloads shieldingSymbol.
    /// </summary>
    public static void Init()
    {
        InitShieldingSymbolData();
    }

    /// <summary>
    /// 校验屏蔽字
    /// </summary>
    public static string CheckShieldString(string text, List<UrlData> lstUrl = null, EChannalType channal = EChannalType.PRIVATE, bool bUserSend = false)
    {  
        return text;
    }
    #endregion
}
