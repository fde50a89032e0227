/*
 * Turns colour entries from the client string dictionary into bracketed colour tags and caches
 * them, mostly in static arrays sized from the matching GlobeVar id arrays. InitColor fills every
 * cache, wrapping each looked-up string as "[" + value + "]", and must run before any cache is
 * read: until then array slots are null and single tags are empty. The instance methods pick one
 * of the attribute tags from item quality, star count and a zero-based attribute index.
 * SetBtnLabelColor switches a button's two label children to match its enabled state.
 */
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using System.Text;
using Games.Item;

public  class ColorManager
{
    public void InitColor()
    {
        // One builder serves every tag; the Clear() before each Append keeps the previous tag's
        // text out of the next one.
        StringBuilder sb = new StringBuilder();
        //道具色
        for (int i = 0; i < GlobeVar.ItemQualityColor.Length; ++i)
            ItemQualityColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.ItemQualityColor[i])).Append("]").ToString();

        //聊天道具色
        for (int i = 0; i < GlobeVar.ChatItemQualityColor.Length; ++i)
            ChatItemQualityColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChatItemQualityColor[i])).Append("]").ToString();


        // UINeedGoldColor
        for (int i = 0; i < GlobeVar.UINeedGoldColor.Length; ++i)
            UINeedGoldColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.UINeedGoldColor[i])).Append("]").ToString();

        //UIItemNumColor
        for (int i = 0; i < GlobeVar.UIItemNumColor.Length; ++i)
            UIItemNumColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.UIItemNumColor[i])).Append("]").ToString();


        //EquipSetNameColor
        EquipSetNameColor = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3719)).Append("]").ToString();

        //EquipSetGrayColor
        EquipSetGrayColor = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3720)).Append("]").ToString();

        //EquipSetAttrColor
        EquipSetAttrColor = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3719)).Append("]").ToString();


        //EquipSetStoneColor
        EquipSetStoneColor[0] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3701)).Append("]").ToString();


        //EquipSetStoneColor
        EquipSetStoneColor[1] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3709)).Append("]").ToString();


        //EquipSetStoneColor
        EquipSetStoneColor[2] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3710)).Append("]").ToString();


        //EquipSetStoneColor
        EquipSetStoneColor[3] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3711)).Append("]").ToString();


        //EquipSetStoneColor
        EquipSetStoneColor[4] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3712)).Append("]").ToString();


        //EquipSetStoneColor
        EquipSetStoneColor[5] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3713)).Append("]").ToString();

        //聊天URL的颜色
        for (int i = 0; i < GlobeVar.ChatURLColor.Length; ++i)
            ChatURLColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChatURLColor[i])).Append("]").ToString();


        //聊天标题栏
        ChatLabelColor = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3722)).Append("]").ToString();

        //文本颜色
        for (int i = 0; i < GlobeVar.UITextColor.Length; ++i)
            UITextColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.UITextColor[i])).Append("]").ToString();



        //聊天频道颜色
        for (int i = 0; i < GlobeVar.ChannalColor.Length; ++i)
            ChannalColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChannalColor[i])).Append("]").ToString();

        // Same pattern as the loops above: slot i gets the tag for the GlobeVar id at i, so each
        // static array must keep the length of its id array.
        for (int i = 0; i < GlobeVar.ChatNameColor.Length; ++i)
            ChatNameColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChatNameColor[i])).Append("]").ToString();

        MainChatNameColor = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3733)).Append("]").ToString();

        for (int i = 0; i < GlobeVar.GuildBattleCampColor.Length; ++i)
            GuildBattleCampColor[i] = sb.Clear().Append("[").
                Append(StrDictionary.GetClientDictionaryString(GlobeVar.GuildBattleCampColor[i])).Append("]").ToString();

        // The attribute tags read by the methods below: slot 0 is returned when no rule matches,
        // slots 1 and 2 are the rule results.
        m_vecStrAttrColor[0] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3702)).Append("]").ToString();
        m_vecStrAttrColor[1] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3703)).Append("]").ToString();
        m_vecStrAttrColor[2] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3707)).Append("]").ToString();
        m_vecStrAttrColor[3] = sb.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3713)).Append("]").ToString();
    }

    /// <summary>
    /// Turns nIdx into a 1-based position. Within the star count, the first position at quality 6
    /// or more gets slot 2, other positions slot 1; beyond the stars, quality 6+ still gives slot 1
    /// and lower quality slot 0. Example: quality 6 with 3 stars gives slot 2 for nIdx 0, slot 1
    /// for nIdx 2 and for nIdx 4; at quality 5, nIdx 4 gives slot 0.
    /// </summary>
    public string GetAttrColor(int nQualuty, int nStarCount, int nIdx)
    {
        string color = m_vecStrAttrColor[0];
        ++nIdx;
        if (nStarCount >= nIdx)
        {
            if (nQualuty >= 6 && nIdx == 1)
                color = m_vecStrAttrColor[2];
            else
                color = m_vecStrAttrColor[1];
        }
        else if (nQualuty >= 6)
            color = m_vecStrAttrColor[1];

        return color;
    }

    /// <summary>
    /// Same rule as the overload above, with quality from GetQuality and the star count from
    /// StartCount of the item.
    /// </summary>
    public string GetAttrColor(CItem vItem, int nIdx)
    {
        string color = m_vecStrAttrColor[0];
        ++nIdx;
        if (vItem.StartCount >= nIdx)
        {
            if (vItem.GetQuality() >= 6 && nIdx == 1)
                color = m_vecStrAttrColor[2];
            else
                color = m_vecStrAttrColor[1];
        }
        else if (vItem.GetQuality() >= 6)
            color = m_vecStrAttrColor[1];

        return color;
    }

    /// <summary>
    /// Never returns slot 2: quality 6+ gives slot 1 for every index, otherwise slot 1 only while
    /// the 1-based index is within StartCount. Example: quality 4 with 2 stars gives slot 1 for
    /// nIdx 1 and slot 0 for nIdx 2.
    /// </summary>
    public string GetShenZhuangMiracleAttrColor(CItem vItem, int nIdx)
    {
        string color = m_vecStrAttrColor[0];
        ++nIdx;
        if (vItem.GetQuality() >= 6)
            color = m_vecStrAttrColor[1];
        else if (vItem.StartCount >= nIdx)
            color = m_vecStrAttrColor[1];

        return color;

    }

    /// <summary>
    /// Quality 6+ gives slot 2 for the first index and slot 1 for the rest; below that the star
    /// count must reach the 1-based index plus three. Example: at quality 5, nIdx 0 needs
    /// StartCount 4 or more for slot 1; with 3 stars it returns slot 0.
    /// </summary>
    public string GetShenZhuangAttrColor(CItem vItem, int nIdx)
    {
        string color = m_vecStrAttrColor[0];
        ++nIdx;
        if (vItem.GetQuality() >= 6)
        {
            if(nIdx == 1)
                color = m_vecStrAttrColor[2];
            else
                color = m_vecStrAttrColor[1];
        }
        else if (vItem.StartCount >= nIdx + 3)
            color = m_vecStrAttrColor[1];

        return color;
    }

    /// <summary>
    /// Starts from slot 1 rather than slot 0, so every index gets at least slot 1; slot 2 goes only
    /// to the first index of a 5-star, quality-6 entry.
    /// </summary>
    public string GetXuanJiAttrColor(Tab_CommonItem vCom, Tab_EquipAttr vEquip, int nIdx)
    {
        string color = m_vecStrAttrColor[1];
        ++nIdx;
        if (vEquip.StarCount == 5 && vCom.Quality == 6 && nIdx == 1)
        {
            color = m_vecStrAttrColor[2];
        }
        return color;
    }

    /// <summary>
    /// Child "1" is shown while the button is enabled and child "0" while it is disabled; either
    /// child may be absent, and SetActive is called only when the current state differs.
    /// </summary>
    public static void SetBtnLabelColor(UIButton btn)
    {
        bool bEnable = false;
        if (btn == null)
            return;
        bEnable = btn.isEnabled;
       
        Transform tsAddBtn = btn.transform.Find("1");
        if (tsAddBtn != null && tsAddBtn.gameObject.activeSelf != bEnable)
        {
            tsAddBtn.gameObject.SetActive(bEnable);
        }
        Transform tsAddBtnDisable = btn.transform.Find("0");
        if (tsAddBtnDisable != null && tsAddBtnDisable.gameObject.activeSelf == bEnable)
        {
            tsAddBtnDisable.gameObject.SetActive(!bEnable);
        }
    }

    /// <summary>
    /// Quality comes from the Tab_OldGodItemBase row for the unit's Id; with no row the result is
    /// slot 0. Otherwise the rule matches GetShenZhuangMiracleAttrColor, using the unit's own
    /// StarCount.
    /// </summary>
    public string GetGuShenMiracleAttrColor(WELTATROOldGodItemUnit vEquipItem, int nIdx)
    {
        string color = m_vecStrAttrColor[0];
        ++nIdx;
        Tab_OldGodItemBase tb = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id);
        if (tb != null)
        {
            if (tb.Quality >= 6)
                color = m_vecStrAttrColor[1];
            else if (vEquipItem.StarCount >= nIdx)
                color = m_vecStrAttrColor[1];
        }
        return color;    
    }

    /// <summary>
    /// Entries are null until InitColor runs, and the methods above return them as they are.
    /// </summary>
    string[] m_vecStrAttrColor = new string[4];

    /// <summary>
    /// Each length is taken from its GlobeVar id array when the type is first used, so InitColor's
    /// loops fill the array exactly.
    /// </summary>
    public static string[] ItemQualityColor = new string[GlobeVar.ItemQualityColor.Length];
    public static string[] ChatItemQualityColor = new string[GlobeVar.ChatItemQualityColor.Length];
    public static string[] UINeedGoldColor = new string[GlobeVar.UINeedGoldColor.Length];
    public static string[] UIItemNumColor = new string[GlobeVar.UIItemNumColor.Length];
    public static string EquipSetNameColor = "";
    public static string EquipSetGrayColor = "";
    public static string EquipSetAttrColor = "";
    /// <summary>
    /// Six slots, each filled by InitColor from its own fixed dictionary id.
    /// </summary>
    public static string[] EquipSetStoneColor = new string[6];
    public static string[] ChatURLColor = new string[GlobeVar.ChatURLColor.Length];
    public static string ChatLabelColor = "";
    public static string[] UITextColor = new string[GlobeVar.UITextColor.Length];
    public static string[] ChannalColor = new string[GlobeVar.ChannalColor.Length];
    public static string[] ChatNameColor = new string[GlobeVar.ChatNameColor.Length];
    public static string MainChatNameColor = "";
    public static string[] GuildBattleCampColor = new string[GlobeVar.GuildBattleCampColor.Length];
}
