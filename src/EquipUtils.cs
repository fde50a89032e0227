/*
 * Static helpers that fill the header widgets of equipment tooltips: item icon control, name
 * label, level and MenPai requirement, component text and strengthen level. Each builds strings
 * with a builder from MyStrBuilder.Get and returns it with Recycle once ToString has been taken.
 * IsFitMenPai and GetChangJobLvl read a job id as group (id / 10) and tier (id % 10).
 * InitEquipBaseInfo uses both to show and color the MenPai requirement.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class EquipUtils
{
    public static List<int> MyBaseAttrList = new List<int>();
    public static List<int> OtherBaseAttrList = new List<int>();
    
    /// <summary>
    /// Shows the live item when vEquip is given, otherwise the table ID. Name 'X' with nQHLvl 3
    /// becomes 'X+3'; with 0 or less it is just 'X'.
    /// </summary>
    public static void InitPetEquipBaseInfo(ShenShouItemCtrl vEquipItemCtrl, Tab_ShenShouEquipBase vShenShouTab, UILabel vEquipName, int nQHLvl, int nShenShouUnitId = -1, WELTATROShenShouItem vEquip = null)
    {
        if (vEquip != null)
        {
            vEquipItemCtrl.SetItem(vEquip);   
        }
        else
        {
            vEquipItemCtrl.SetItem(vShenShouTab.ID);
        }
        if (nQHLvl > 0)
        {
            var tSb = MyStrBuilder.Get();
            tSb.Append(vShenShouTab.Name);
            tSb.Append("+");
            tSb.Append(nQHLvl);
            var tEquipName = tSb.ToString();
            // The string is taken before Recycle, and the builder is not used after it goes back.
            MyStrBuilder.Recycle(tSb);
            vEquipName.text = tEquipName;
        }
        else
        {
            vEquipName.text = vShenShouTab.Name;
        }
    }
    
    /// <summary>
    /// Same flow as InitPetEquipBaseInfo, and it also colors the name by the table's Quality.
    /// </summary>
    public static void InitWarPetEquipBaseInfo(CombatPetItemCtrl vEquipItemCtrl, Tab_WarPetEquip vShenShouTab, UILabel vEquipName, int nQHLvl, int nShenShouUnitId = -1, WELTATROWarPetEquipData vEquip = null)
    {
        if (vEquip != null)
        {
            vEquipItemCtrl.SetItem(vEquip);   
        }
        else
        {
            vEquipItemCtrl.SetItem(vShenShouTab.ID);
        }
        if (nQHLvl > 0)
        {
            var tSb = MyStrBuilder.Get();
            tSb.Append(vShenShouTab.Name);
            tSb.Append("+");
            tSb.Append(nQHLvl);
            var tEquipName = tSb.ToString();
            MyStrBuilder.Recycle(tSb);
            vEquipName.text = tEquipName;
        }
        else
        {
            vEquipName.text = vShenShouTab.Name;
        }
        vEquipName.color = Utils.GetColorByString(null, true, vShenShouTab.Quality);
    }
    
    /// <summary>
    /// Wraps the name in the quality color prefix from GetFellowNameColor, closed by the NGUI
    /// end-color tag '[-]'. A level goes in its own colored segment: prefix P, name X and level 2
    /// give 'PX[-] [34BA45]+2[-]'.
    /// </summary>
    public static void InitZhanJiaEquipBaseInfo(ZhanJiaItemCtrl vEquipItemCtrl, Tab_ShenWangZhanJiaEquip vZhanJiaTab, UILabel vEquipName, int nQHLvl, WELTATROShenWangEquip vEquip = null)
    {
        if (vEquip != null)
        {
            vEquipItemCtrl.SetItem(vEquip);   
        }
        else
        {
            vEquipItemCtrl.SetItem(vZhanJiaTab.ID);
        }
        var tSb = MyStrBuilder.Get();
        if (nQHLvl > 0)
        {
            tSb.Append(Utils.GetFellowNameColor(vZhanJiaTab.Quality));
            tSb.Append(vZhanJiaTab.Name);
            tSb.Append("[-]");
            tSb.Append(" [34BA45]+");
            tSb.Append(nQHLvl);
            tSb.Append("[-]");
        }
        else
        {
            tSb.Append(Utils.GetFellowNameColor(vZhanJiaTab.Quality));
            tSb.Append(vZhanJiaTab.Name);
            tSb.Append("[-]");
        }
        var tStrName = tSb.ToString();
        MyStrBuilder.Recycle(tSb);
        vEquipName.text = tStrName;
    }
    
    /// <summary>
    /// The item's GetEquipAttrTab and GetCommonItemTab must be non-null because both are
    /// dereferenced. Each optional label is only filled when it is non-null.
    /// </summary>
    public static void InitEquipBaseInfo(UIItemCtrl vEquipItemCtrl, Games.Item.CItem vEquipItem, UILabel vEquipName, UILabel vEquipCombatValue,
                                  UILabel vEquipCommonValue, UILabel vEquipLimitTitle, UILabel vEquipLimitValue,
                                  UILabel vEquipMenPai, UILabel vEquipComponent, UILabel vEquipQHLvl, int nQHLvl, GameObject vStarRoot, UILabel vQiangHuaLvl = null)
    {
        Tab_EquipAttr tAttrData = vEquipItem.GetEquipAttrTab;
        Tab_CommonItem tCommonData = vEquipItem.GetCommonItemTab;
        // For an item without a positive guid, StartCount is seeded from the table's StarCount
        // unless that is -1. This happens before ChangeItem receives the item.
        if (vEquipItem.ItemGuid <= 0 && vEquipItem.GetEquipAttrTab.StarCount != -1)
        {
            vEquipItem.StartCount = vEquipItem.GetEquipAttrTab.StarCount;
        }
        vEquipItemCtrl.ChangeItem(vEquipItem);
        if (vEquipItem.IsPlayerEquiped())
        {
            vEquipItemCtrl.SetEquiped(true);
        }
        // MenPaiRequire -1 is the no-requirement case, as in IsFitMenPai. Otherwise the name is
        // 'MenPaiName·Name'. If the job row is missing, the name label is left unchanged.
        if (tCommonData.MenPaiRequire == -1)
        {
            vEquipName.text = StrDictionary.GetClientDictionaryString(1662180) + tCommonData.Name;
        }
        else
        {
            var tJobData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(tCommonData.MenPaiRequire);
            if (tJobData != null)
            {
                var tStr = MyStrBuilder.Get();
                tStr.Append(tJobData.MenPaiName);
                tStr.Append("·");
                tStr.Append(tCommonData.Name);
                var tEquipName = tStr.ToString();
                MyStrBuilder.Recycle(tStr);
                vEquipName.text = tEquipName;   
            }
        }
        
        if (vEquipLimitValue != null)
        {
            int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // When the player is below MinLevelRequire, the shortfall is appended. A requirement
            // of 50 at level 45 gives the level string + '(' + dictionary text + '5)'.
            if (nLevel >= tCommonData.MinLevelRequire)
            {
                vEquipLimitValue.color = Utils.GetColorByString("ffffff", false, 1);
                vEquipLimitValue.text = Utils.GetLvlString(tCommonData.MinLevelRequire, true);
            }
            else
            {
                vEquipLimitValue.color = Utils.GetColorByString("ff0a0a", false, 1);
                var tStr = MyStrBuilder.Get();
                tStr.Append(Utils.GetLvlString(tCommonData.MinLevelRequire, true));
                tStr.Append("(");
                tStr.Append(StrDictionary.GetClientDictionaryString(1662181));
                tStr.Append(tCommonData.MinLevelRequire - nLevel);
                tStr.Append(")");
                var tStrLevel = tStr.ToString();
                MyStrBuilder.Recycle(tStr);
                vEquipLimitValue.text = tStrLevel;   
            }
        }

        if (vEquipMenPai != null)
        {
            // The tier from GetChangJobLvl is added in parentheses only when it is non-empty. The
            // color depends on IsFitMenPai. A null job lookup shows the same dictionary text as
            // the no-requirement name prefix.
            int nJob = tCommonData.MenPaiRequire;
            var tJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(nJob);
            if (tJob != null)
            {
                var tLvl = GetChangJobLvl(nJob);
                if (string.IsNullOrEmpty(tLvl))
                {
                    vEquipMenPai.text = tJob.MenPaiName;
                }
                else
                {
                    var tStr = MyStrBuilder.Get();
                    tStr.Append(tJob.MenPaiName);
                    tStr.Append("(");
                    tStr.Append(tLvl);
                    tStr.Append(")");
                    var tvEquipMenPai = tStr.ToString();
                    MyStrBuilder.Recycle(tStr);
                    vEquipMenPai.text = tvEquipMenPai;
                }
                if (!IsFitMenPai(nJob))
                {
                    vEquipMenPai.color = Utils.GetColorByString("ff0a0a", false, 1);
                }
                else
                {
                    vEquipMenPai.color = Utils.GetColorByString("e3d589", false, 1);
                }
            }
            else
            {
                vEquipMenPai.text = StrDictionary.GetClientDictionaryString(1662180);
            }
        }

        if (vEquipComponent != null)
        {
            string tStrComponent = string.Empty;
            // Components 0 to 10 give JieLvl followed by a dictionary suffix, so JieLvl 3 with
            // component 1 becomes '3' + suffix. Cases 8 and 9 share one string, and other values
            // leave the label empty.
            switch (tAttrData.Component)
            {
                case 0:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662182);
                    break;
                case 1:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662183);
                    break;
                case 2:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662184);
                    break;
                case 3:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662185);
                    break;
                case 4:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662186);
                    break;
                case 5:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662187);
                    break;
                case 6:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662188);
                    break;
                case 7:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662189);
                    break;
                case 8:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662190);
                    break;
                case 9:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662190);
                    break;
                case 10:
                    tStrComponent = tAttrData.JieLvl + StrDictionary.GetClientDictionaryString(1662191);
                    break;
                default:
                    break;
            }

            vEquipComponent.text = tStrComponent;
        }

        if (vEquipQHLvl != null)
        {
            // This block runs only for the player's own tips. nQHLvl is zeroed when the guid has
            // no equip-pack slot (-1). The control is marked equipped or gets SetTuiJian. For
            // another player's tips the passed nQHLvl is shown as given.
            if (!GameManager.gameManager.OtherPlayerData.IsOtherTips)
            {
                if (GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipItem.ItemGuid) == -1)
                    nQHLvl = 0;

                if (vEquipItem.IsPlayerEquiped() && vEquipItem.ItemGuid > 0)
                {
                    vEquipItemCtrl.SetEquiped();
                }
                else if (vEquipItem.ItemGuid <= 0)
                {
                    vEquipItemCtrl.SetTuiJian();
                }
            }
            if (nQHLvl > 0)
            {
                vEquipQHLvl.text = "+" + nQHLvl; 
            }
            else
            {
                vEquipQHLvl.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Fits when the ids share a group (integer division by 10) and the player's id is at least the
    /// required one. Required 23 with player 25 fits (2 == 2, 25 &gt;= 23). Player 31 does not fit
    /// (3 != 2), and neither does player 21 (21 &lt; 23).
    /// </summary>
    public static bool IsFitMenPai(int nMenPaiRequire)
    {
        if (nMenPaiRequire == -1)
        {
            return true;
        }
        int nChangJobId = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        if (nChangJobId / 10 == (nMenPaiRequire) / 10 && nChangJobId >= nMenPaiRequire)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Appends only the positive entries. vNewList is not cleared, so entries it already had also
    /// make the result true. A null vOldList throws.
    /// </summary>
    public static bool IsHaveXiLianAttr(List<long> vOldList, ref List<long> vNewList)
    {
        for (int i = 0; i < vOldList.Count; i++)
        {
            if (vOldList[i] > 0)
            {
                vNewList.Add(vOldList[i]);
            }
        }
        return vNewList.Count != 0;
    }

    /// <summary>
    /// Tiers 1 to 6 map to dictionary strings. Any other remainder, including -1 for id -1 since C#
    /// % keeps the sign, returns an empty string, and callers then show no parentheses.
    /// </summary>
    public static string GetChangJobLvl(int nChangJobId)
    {
        string tStr = string.Empty;
        switch (nChangJobId % 10)
        {
            case 1:
                tStr = StrDictionary.GetClientDictionaryString(1662192);
                break;
            case 2:
                tStr = StrDictionary.GetClientDictionaryString(1662193);
                break;
            case 3:
                tStr = StrDictionary.GetClientDictionaryString(1662194);
                break;
            case 4:
                tStr = StrDictionary.GetClientDictionaryString(1662195);
                break;
            case 5:
                tStr = StrDictionary.GetClientDictionaryString(1662196);
                break;
            case 6:
                tStr = StrDictionary.GetClientDictionaryString(1662197);
                break;
        }
        return tStr;
    }
}
