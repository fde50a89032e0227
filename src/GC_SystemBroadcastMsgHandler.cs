/*
 * Turns a server system broadcast into the argument list and link list that the chat manager needs
 * to show a system shout. Execute is the entry point. It takes a pooled string list, seeds it with
 * the user name, and fills it through a switch on the message's system type. Some types are handed
 * to FormatGetItemMsg, which is keyed by an item source, or to FunctionShoutGetParam, which is
 * keyed by a function id in the first parameter. Execute then builds the clickable link list from
 * the sender, the message's own urls and per-type extra links, and picks one of three chat-manager
 * calls by DicInfo and DicId. Several branches also write back into message.ParamList, and some
 * activity broadcasts fire events or queue work as well as showing text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using System.Linq;

/// <summary>
/// Has only static members and no fields, so it keeps no state between messages. Every string list
/// it returns comes from MyListPool, and the caller takes over the job of recycling it.
/// </summary>
internal class GC_SystemBroadcastMsgHandler
{
    /// <summary>
    /// Layout of paramsList: [0] is the item source, [1] the quality index and [2] the item name.
    /// Later entries depend on the source. The returned pooled list always starts with userName,
    /// even when the message did not mark its user name as specified.
    /// </summary>
    public static List<string> FormatGetItemMsg(string userName, List<string> paramsList)
    {
        // The caller owns the returned list. Execute recycles its own list before replacing it
        // with this one, and recycles this one at the end.
        var lstParam = MyListPool<string>.Get();
        lstParam.Add(userName);
        // 条数不正确，直接屏蔽系统消息
        if (paramsList.Count < 3)
            return lstParam;

        // Int32.Parse throws on non-numeric text, so the first two entries must be numbers once
        // the count check passes.
        EItemSource itemSource = (EItemSource)Int32.Parse(paramsList[0]);
        // 获取物品
        int itemQuality = Int32.Parse(paramsList[1]);

        // The quality number is used directly as an index into the colour table, so it must fall
        // inside that table's range.
        string qualityColor = ColorManager.ItemQualityColor[itemQuality];
        var sb = MyStrBuilder.Get();
        sb.Append("[");
        sb.Append(paramsList[2]);
        sb.Append("]");
        // The string is taken before the builder goes back to the pool, because a pooled builder
        // can be handed out and cleared by the next caller.
        string itemNameWithBarket = sb.ToString();
        MyStrBuilder.Recycle(sb);
        // Example: name "Sword" becomes "[Sword]" and is then wrapped in the quality colour by
        // ChatTool.SetTextColor.
        string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
        int param = -1;
        switch ((EItemSource)itemSource)
        {
            // Reads indexes 3, 4 and 5, so a drop message needs at least six entries even though
            // the guard above only demands three. The output order is userName, [4], [5], [3],
            // then the coloured name.
            case EItemSource.DropOut:           // 掉落获得
                // 物品名
                lstParam.Add(paramsList[4]);
                lstParam.Add(paramsList[5]);
                lstParam.Add(paramsList[3]);
                lstParam.Add(itemName);
                break;
            case EItemSource.ItemTreasure:
                lstParam.Add(itemName);
                // When there are exactly four entries, param stays -1, and only the user name and
                // the coloured name are returned.
                if (paramsList.Count > 4)
                    param = Int32.Parse(paramsList[4]);
                // Values 1 to 4 each add one fixed dictionary text after the item name. Any other
                // value adds nothing.
                if (param == 1)
                    lstParam.Add(StrDictionary.GetClientDictionaryString(35042));
                else if (param == 2)
                    lstParam.Add(StrDictionary.GetClientDictionaryString(35041));
                else if (param == 3)
                    lstParam.Add(StrDictionary.GetClientDictionaryString(2011703));
                else if (param == 4)
                    lstParam.Add(StrDictionary.GetClientDictionaryString(2011704));
                break;
            // Needs at least six entries. The order here is userName, coloured name, [5], [3],
            // which differs from the drop order above.
            case EItemSource.UseItem:
                lstParam.Add(itemName);
                lstParam.Add(paramsList[5]);
                lstParam.Add(paramsList[3]);
                break;
            case EItemSource.RuneTreasure:
                lstParam.Add(itemName);
                // Same rule as the treasure case, but only values 1 and 2 add a text.
                if (paramsList.Count > 4)
                    param = Int32.Parse(paramsList[4]);
                if (param == 1)
                    lstParam.Add(StrDictionary.GetClientDictionaryString(35042));
                else if (param == 2)
                    lstParam.Add(StrDictionary.GetClientDictionaryString(35041));
                break;
            // An invalid source returns just the user name, so the item name is dropped.
            case EItemSource.Invalid:
                break;
            case EItemSource.Compose:           // 合成
            case EItemSource.GiftBox:           // 礼包获得
            // Compose, gift box and any source not listed give userName followed by the coloured
            // name.
            default:
                lstParam.Add(itemName);
                break;
        }
        return lstParam;
    }

    /// <summary>
    /// paramsList[0] is the function id and must exist and be numeric. The rest of the list
    /// supplies the shout arguments after PlayerName, which always comes first in the returned
    /// pooled list.
    /// </summary>
    public static List<string> FunctionShoutGetParam(string PlayerName, List<string> paramsList)
    {
        List<string> lstParam = MyListPool<string>.Get();
        lstParam.Add(PlayerName);
        int FunctionId = int.Parse(paramsList[0]);
        switch (FunctionId)
        {
            case (int)EFunctionShoutType.Equipment_Fuse:
            case (int)EFunctionShoutType.Equipment_InheritanceQuench:
            case (int)EFunctionShoutType.Charm_DinghunQuench:
            case (int)EFunctionShoutType.Charm_RefineQuench:
            case (int)EFunctionShoutType.Equipment_Fuse_Upgrade:
            case (int)EFunctionShoutType.Charm_Fuse_Upgrade:
            case (int)EFunctionShoutType.Equipment_ReinforceMaster:
            case (int)EFunctionShoutType.Charm_ReinforceMaster:
            case (int)EFunctionShoutType.Dressup_Inherit:
            case (int)EFunctionShoutType.Wing_StageBreak:
            case (int)EFunctionShoutType.God_StageBreak:
            case (int)EFunctionShoutType.RuneStone_Merge:
            case (int)EFunctionShoutType.Faction_StageBreak:
            case (int)EFunctionShoutType.Auto_Chase_And_Refresh_Player:
                {
                    // Copies every entry after the function id unchanged. For example,
                    // ["5","a","b"] gives [PlayerName,"a","b"].
                    for (int index = 1; index < paramsList.Count; index++)
                    {
                        lstParam.Add(paramsList[index]);
                    }
                    break;
                }
            case (int)EFunctionShoutType.Equipment_BrandMasterInnate:
                {
                    // Needs exactly four entries: [1] quality, [2] item name, [3] unused. Any
                    // other count returns only PlayerName.
                    if (paramsList.Count != 4)
                        break;
                    int itemQuality = int.Parse(paramsList[1]);
                    // This uses the same quality colour table as FormatGetItemMsg, not the chat
                    // colour table that Execute uses in some branches.
                    string qualityColor = ColorManager.ItemQualityColor[itemQuality];
                    var sb = MyStrBuilder.Get();
                    sb.Append("[");
                    sb.Append(paramsList[2]);
                    sb.Append("]");
                    string itemNameWithBarket = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                    lstParam.Add(itemName);
                    break;
                }
            case (int)EFunctionShoutType.Equipment_Fuse_UpgradeFail:
            case (int)EFunctionShoutType.Charm_Fuse_UpgradeFail:
                {
                    // Same four-entry rule, but [3] is passed on after the coloured item name. The
                    // output is [PlayerName, coloured name, [3]].
                    if (paramsList.Count != 4)
                        break;
                    int itemQuality = int.Parse(paramsList[1]);
                    string qualityColor = ColorManager.ItemQualityColor[itemQuality];
                    var sb = MyStrBuilder.Get();
                    sb.Append("[");
                    sb.Append(paramsList[2]);
                    sb.Append("]");
                    string itemNameWithBarket = sb.ToString();

                    MyStrBuilder.Recycle(sb);
                    string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                    lstParam.Add(itemName);
                    lstParam.Add(paramsList[3]);
                    break;
                }
            case (int)EFunctionShoutType.Equipment_Refining_Purchase:
                for (int index = 1; index < paramsList.Count; index++)
                {
                    // Only the third argument is bracketed, and it gets no colour. For example,
                    // ["id","a","b","Sword"] gives [PlayerName,"a","b","[Sword]"].
                    if (index == 3)
                    {
                        var sb = MyStrBuilder.Get();
                        sb.Append("[");
                        sb.Append(paramsList[index]);
                        sb.Append("]");
                        string itemNameWithBarket = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        string itemName = itemNameWithBarket;
                        lstParam.Add(itemName);
                    }
                    else
                    {
                        lstParam.Add(paramsList[index]);
                    }
                }
                break;
            default:
                {
                    // Unknown function ids fall back to a plain copy of everything after the id.
                    for (int index = 1; index < paramsList.Count; index++)
                    {
                        lstParam.Add(paramsList[index]);
                    }
                    break;
                }
        }
        return lstParam;
    }
    /// <summary>
    /// Returns at once for anything other than a GC_SystemBroadcastMsg. It also returns before
    /// taking a pooled list when there is no main player, so those two exits have nothing to
    /// recycle. After the list is taken, every return path recycles it first.
    /// </summary>
    public static void Execute(object msg)
    {
        GC_SystemBroadcastMsg message = msg as GC_SystemBroadcastMsg;
        if (message == null)
            return;

        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            return;

        List<string> lstParam = MyListPool<string>.Get();
        // The user name, when present, is always the first argument. Branches that call
        // FormatGetItemMsg or FunctionShoutGetParam discard this list and add message.UserName
        // themselves.
        if (message.UserNameSpecified)
            lstParam.Add(message.UserName);

        ESystemMessageType systemMsgType = (ESystemMessageType)message.SystemType;

        switch (systemMsgType)
        {
            case ESystemMessageType.SystemShout_Normal:     // 系统公告
            case ESystemMessageType.SystemShout_KillWorldBoss:     // 世界BOSS首次击杀
            case ESystemMessageType.SystemShout_Pvp:     // 跨服PVP
            case ESystemMessageType.SystemShout_YueKa:     //月卡
            case ESystemMessageType.SystemShout_YuanBaoInvest: // 元宝投资
            case ESystemMessageType.SystemShout_Blood:     // 血阵
            case ESystemMessageType.SystemShout_DurationSys:     // 限时玩法
            case ESystemMessageType.SystemShout_HuanTianShenDian:     // 幻天神殿
            case ESystemMessageType.SystemShout_TianDaoShengYuan:     // 天道圣渊
            case ESystemMessageType.SystemShout_ShenWangYouLeChang:     // 限时玩法
            case ESystemMessageType.SystemShout_WorldBossFirstKill:     // 世界BOSS首次击杀
            case ESystemMessageType.SystemShout_SendGlobalLuckyPacket:     // 广播红包
            case ESystemMessageType.SystemShout_BattleNpc:     // 挑战boss
            case ESystemMessageType.SystemShout_ShenYuKillUser:     
            case ESystemMessageType.SystemShout_ShenYuFlagAutoChange:   
                {
                    // These types pass their parameters through unchanged, after the optional user
                    // name.
                    if (message.ParamList.Count > 0)
                        lstParam.AddRange(message.ParamList);
                    break;
                }
            case ESystemMessageType.SystemShout_UnLockHunJiangJiBan:
                {
                    //恭喜角色名1，升级魂将九极(蓝色阶、绿色)、二阶（紫、橙）的角色名2
                    //恭喜角色名1，升级魂将九极的角色名2
                    if (message.ParamList.Count > 1)
                    {
                        // [0] is the name and [1] the quality, coloured through the chat colour
                        // table. With fewer than two entries, only the user name is shown.
                        int itemQuality = Int32.Parse(message.ParamList[1]);
                        string qualityColor = ColorManager.ChatItemQualityColor[itemQuality];
                        var sb = MyStrBuilder.Get();
                        sb.Append("[");
                        sb.Append(message.ParamList[0]);
                        sb.Append("]");
                        string itemNameWithBarket = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                        // Writes the coloured name back into message.ParamList[0], so any later
                        // read of the message's parameters sees the coloured text.
                        message.ParamList[0] = itemName;
                        lstParam.AddRange(message.ParamList);
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_LevelSeal:
                {
                    if (message.ParamList.Count > 0)
                    {
                        // Only the first parameter is used, converted to a level string. Any
                        // further entries are dropped.
                        lstParam.Add(Utils.GetLvlString(int.Parse(message.ParamList[0]), true));
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_RechargeGift:
                {
                    var lstShowStrParam = MyListPool<string>.Get();
                    // j counts how many message.url entries have been used. It advances only for
                    // non-empty odd entries, so url entries must be listed in the same order as
                    // those entries and be at least as many.
                    int j = 0;
                    for (int i = 0; i < message.ParamList.Count; i++)
                    {
                        // Even positions are plain text. Odd positions are item names. Example:
                        // ["a","Sword","b","","c","Bow"] uses url[0] for Sword and url[1] for Bow,
                        // and the empty entry at position 3 adds "" without using a url.
                        if (i % 2 == 0)
                        {
                            lstShowStrParam.Add(message.ParamList[i]);
                        }
                        else
                        {
                            if (message.ParamList[i] != "")
                            {
                                // 获取物品
                                UrlData urlData = message.url[j];
                                int itemId = -1;
                                // The url's first parameter is read as an item id. If it fails to
                                // parse or the item row is missing, the url's own ShowStr is shown
                                // instead of the parameter text.
                                if (Int32.TryParse(urlData.Params[0], out itemId))
                                {
                                    Tab_CommonItem itemBase = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
                                    if (itemBase != null)
                                    {
                                        // The colour prefix from the table is closed with "[-]"
                                        // around the server's item text.
                                        lstShowStrParam.Add(ColorManager.ItemQualityColor[itemBase.Quality] + message.ParamList[i] + "[-]");
                                    }
                                    else
                                    {
                                        lstShowStrParam.Add(urlData.ShowStr);
                                    }
                                }
                                else
                                {
                                    lstShowStrParam.Add(urlData.ShowStr);
                                }
                                j++;
                            }
                            else
                            {
                                lstShowStrParam.Add("");
                            }
                        }
                    }
                    lstParam.AddRange(lstShowStrParam);
                    // Only the temporary list is recycled here. Its strings have already been
                    // copied into lstParam.
                    MyListPool<string>.Recycle(lstShowStrParam);
                    break;
                }
            case ESystemMessageType.SystemShout_DropItem:     // 掉落获得物品
                {
                    // 这个文字是固定的，直接配置文件配


                    // 138124,获得2001001号剑魂蛇矛！
                    // 角色名获得获得了物品名物品;  穿插物品名文字带品质
                    if (message.DicId == 2101)
                    {
                        // With DicId 2101, exactly three entries are expected: [1] quality and [2]
                        // item name, coloured through the chat colour table. Later in Execute the
                        // DicId is rewritten and lstParam[1] becomes an item link.
                        if (message.ParamList.Count == 3)
                        {
                            int itemQuality = Int32.Parse(message.ParamList[1]);
                            string qualityColor = ColorManager.ChatItemQualityColor[itemQuality];
                            var sb = MyStrBuilder.Get();
                            sb.Append("[");
                            sb.Append(message.ParamList[2]);
                            sb.Append("]");
                            string itemNameWithBarket = sb.ToString();
                            MyStrBuilder.Recycle(sb);
                            string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                            lstParam.Add(itemName);
                        }
                    }
                    else
                    {
                        // ParamList[5] holds a two-digit code. The tens digit picks the dictionary
                        // id and the ones digit is its argument. Example: 23 gives id 2010409 with
                        // argument 3. Only values 10 to 49 are replaced, so ids 2010408 to 2010411
                        // are reachable. Shorter lists are left as they are.
                        if (message.ParamList.Count > 5 && int.Parse(message.ParamList[0]) == (int) EItemSource.ItemTreasure &&
                    int.TryParse(message.ParamList[5], out int param) && param >= 10 && param < 50)
                        {
                            // This rewrite only changes [5], which FormatGetItemMsg reads only for
                            // the UseItem source. For ItemTreasure it reads [4].
                            message.ParamList[5] = StrDictionary.GetClientDictionaryString(2010407 + param / 10, param % 10);
                        }

                        // The list seeded above is discarded, and FormatGetItemMsg supplies a new
                        // pooled list that starts with the user name.
                        MyListPool<string>.Recycle(lstParam);
                        lstParam = FormatGetItemMsg(message.UserName, message.ParamList);
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_FireWork:     // 烟花抽奖
                {
                    // Same idea as the drop branch, but with a three-digit split and no range
                    // check. Example: 205 gives id 2010409 with argument 5.
                    if (message.ParamList.Count > 5 && int.Parse(message.ParamList[0]) == (int)EItemSource.ItemTreasure &&
                        int.TryParse(message.ParamList[5], out int param))
                    {
                        message.ParamList[5] = StrDictionary.GetClientDictionaryString(2010407 + param/100, param%100);
                    }

                    // Replaces the seeded list in the same way as the drop branch.
                    MyListPool<string>.Recycle(lstParam);
                    lstParam = FormatGetItemMsg(message.UserName, message.ParamList);
                    break;
                }
            case ESystemMessageType.SystemShout_Activity: //注意，不一定是系统滚屏
                {
                    // The bit for EFunctionType.Way in the player's function-open flags decides
                    // whether this broadcast is handled at all. When the bit is clear, nothing is
                    // shown and no event fires.
                    if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionType.Way))
                    {
                        MyListPool<string>.Recycle(lstParam);
                        return; //活动功能未开启则无法收到该系统公告
                    }

                    if (message.ParamList.Count > 0)
                    {
                        int activityId = int.Parse(message.ParamList[0]);
                        // ParamList[0] is the activity id. It must be numeric, because int.Parse
                        // throws otherwise.
                        if (activityId == (int)ELimitActivityType.GuildDanceRankReward)
                        {
                            //请问，帮主真的同意让我跳舞吗
                            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50 && GameManager.gameManager.PlayerDataPool.GuildId > 0)
                            {
                                EventUnit eventUnit = new EventUnit();
                                eventUnit.EventType = ((int)EZhiBojianJoinEventType.WangLaiWuXu);
                                eventUnit.AcitivityID = (int)EZhiBojianJoinEventType.JoinActivityID;
                                GameManager.gameManager.FuncEventManager.AddNewEventQueue(eventUnit);
                            }
                        }
                        else if (activityId == (int)ELimitActivityType.ServerMarry)
                        {
                            // Needs at least four entries: [1] and [2] are shown, and [3] is a
                            // marriage-scene id.
                            if(message.ParamList.Count < 4)
                            {
                                MyListPool<string>.Recycle(lstParam);
                                return;
                            }
                            Tab_LimitActivityBroadcast systemShoutData = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(activityId);
                            if(systemShoutData != null)
                            {
                                // The open event fires unless the activity's JoinLimit is above
                                // the player's level. A missing activity row still counts as
                                // joinable.
                                bool isJoin = true;
                                var activityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(systemShoutData.ActivityID);
                                if(activityBase != null)
                                {
                                    if(activityBase.JoinLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
                                    {
                                        isJoin = false;
                                    }
                                }
                                if(isJoin)
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_InitLimitActivityOpen, activityId);
                                }
                            }
                            // These are added after the optional user name, so the shout arguments
                            // are user name, [1], [2], then the time text.
                            lstParam.Add(message.ParamList[1]);
                            lstParam.Add(message.ParamList[2]);
                            var sceneData = DataInstance<Tab_MarrySceneInfo>.Instance.GetDataById(Int32.Parse(message.ParamList[3]));
                            // An unknown scene id drops the whole shout, although the open event
                            // above may already have fired.
                            if (sceneData == null)
                            {
                                MyListPool<string>.Recycle(lstParam);
                                return;
                            }
                            var now = ServerTimeHelper.GetCurDateTime();

                            var sb = MyStrBuilder.Get();
                            sb.Append(now.Month);
                            sb.Append(StrDictionary.GetClientDictionaryString(1662041));
                            sb.Append(now.Day);
                            sb.Append(StrDictionary.GetClientDictionaryString(1662012));
                            // StartTime is read as HHMMSS. Example: 193000 gives 193000/10000 = 19
                            // and (193000/100)%100 = 30, so the text is "19:30", following today's
                            // server month and day.
                            sb.Append((sceneData.StartTime / 10000).ToString("00"));
                            sb.Append(":");
                            sb.Append(((sceneData.StartTime / 100) % 100).ToString("00"));

                            var timeStr = sb.ToString();
                            MyStrBuilder.Recycle(sb);
                            lstParam.Add(timeStr);
                        }
                        else
                        {
                            Tab_LimitActivityBroadcast systemShoutDataEx = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(activityId);
                            if (systemShoutDataEx != null)
                            {
                                int activeId = systemShoutDataEx.ActivityID;
                                // For broadcast rows 24 and 25, the activity checked becomes 81
                                // when ActivityUtils.SeverOpenedThreeDay returns true. The start
                                // and end times it outputs are not used.
                                if (systemShoutDataEx.ID == 24 || systemShoutDataEx.ID == 25)
                                {

                                    if (ActivityUtils.SeverOpenedThreeDay(out var startTime, out var endTime))
                                    {
                                        activeId = 81;
                                    }
                                }

                                bool isJoin = true;
                                var activityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(activeId);
                                // When the activity cannot be inserted, the shout is dropped
                                // entirely, not just the event.
                                if (!ActivityUtils.CanInsertActivity(activityBase))
                                {
                                    MyListPool<string>.Recycle(lstParam);
                                    return;
                                }
                                if (activityBase != null)
                                {
                                    if (activityBase.JoinLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
                                    {
                                        isJoin = false;
                                    }
                                }
                                if (isJoin )
                                {
                                    // The event carries the broadcast id activityId. activeId is
                                    // used only to look up the activity base row.
                                    CEventManager.Instance.FireEvent(EEventType.Event_InitLimitActivityOpen, activityId);
                                }
                            }
                        }
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_WorldBossRelife:     // 世界Boss重生
                {
                    if (message.ParamList.Count > 0)
                    {
                        int worldBossId = -1;
                        if (int.TryParse(message.ParamList[0], out worldBossId))
                        {
                            // Any missing row or non-numeric id simply skips that entry, so the
                            // argument list may come out shorter than the dictionary text expects.
                            Tab_WorldBoss worldBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(worldBossId);
                            if (worldBossData != null)
                            {
                                // Type 2 bosses take their name from the group point table. Every
                                // other type takes it from the role base attribute table, both
                                // keyed by the boss's Param.
                                if (worldBossData.Type == 2)
                                {
                                    Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(worldBossData.Param);
                                    if (groupPointData != null)
                                    {
                                        lstParam.Add(groupPointData.Name);
                                    }
                                }
                                else
                                {
                                    Tab_RoleBaseAttr baseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(worldBossData.Param);
                                    if (baseAttr != null)
                                    {
                                        lstParam.Add(baseAttr.Name);
                                    }
                                }
                                // The scene name always comes after the boss name, when both rows
                                // exist.
                                Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(worldBossData.SceneID);
                                if (sceneData != null)
                                {
                                    lstParam.Add(sceneData.Name);
                                }
                            }
                        }
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_GuildChiefDie:
                {
                    for (int i = 0; i < message.ParamList.Count; i++)
                    {
                        lstParam.Add(message.ParamList[i]);
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_TianXingBaoGe:
                {
                    // No count check: ParamList must hold at least two entries, [0] quality and
                    // [1] item name, and [0] must be numeric.
                    int itemQuality = Int32.Parse(message.ParamList[0]);
                    string qualityColor = ColorManager.ItemQualityColor[itemQuality];
                    var sb = MyStrBuilder.Get();
                    sb.Append("[");
                    sb.Append(message.ParamList[1]);
                    sb.Append("]");
                    string itemNameWithBarket = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                    lstParam.Add(itemName);
                    break;
                }
            case ESystemMessageType.SystemShout_EquipCompound:     // 装备合成
                {
                    // Expects exactly 5 params, with [4] as the quality. The coloured name
                    // replaces [1] in the message. The quality, the last entry of lstParam, is
                    // removed, whether or not the user name was added first.
                    if (message.ParamList.Count == 5)
                    {
                        // Example with the user name set: ["a","Sword","c","d","3"] gives
                        // [user,"a",coloured "[Sword]","c","d"] once the quality is removed.
                        int itemQuality = Int32.Parse(message.ParamList[4]);
                        string qualityColor = ColorManager.ChatItemQualityColor[itemQuality];
                        var sb = MyStrBuilder.Get();
                        sb.Append("[");
                        sb.Append(message.ParamList[1]);
                        sb.Append("]");
                        string itemNameWithBarket = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                        message.ParamList[1] = itemName;
                        lstParam.AddRange(message.ParamList);
                        lstParam.RemoveAt(lstParam.Count - 1);
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_Inherit: // 传承
                {
                    // Needs exactly two entries: [0] is copied, and [1] is an item id whose table
                    // name is shown in its quality colour. A missing item leaves only [0].
                    if (message.ParamList.Count == 2)
                    {
                        lstParam.Add(message.ParamList[0]);
                        Tab_CommonItem itemBase = DataInstance<Tab_CommonItem>.Instance.GetDataById(Int32.Parse(message.ParamList[1]));
                        if (itemBase != null)
                        {
                            lstParam.Add(ColorManager.ItemQualityColor[itemBase.Quality] + itemBase.Name + "[-]");
                        }
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_PlayerNameAndItemUrl:
                {
                    // Expects [0] quality and [1] item name. Later in Execute, lstParam[0] and
                    // lstParam[1] become a player link and an item link, using the display text as
                    // the key.
                    int itemQuality = Int32.Parse(message.ParamList[0]);

                    string qualityColor = ColorManager.ItemQualityColor[itemQuality];
                    var sb = MyStrBuilder.Get();
                    sb.Append("[");
                    sb.Append(message.ParamList[1]);
                    sb.Append("]");
                    string itemNameWithBarket = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    string itemName = ChatTool.SetTextColor(qualityColor, itemNameWithBarket);
                    lstParam.Add(itemName);
                    break;
                }
            case ESystemMessageType.SystemShout_FunctionShout:  // 功能滚屏
                {
                    // Logging runs only in development builds or the editor, so release builds do
                    // no work here.
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                    {
                        LogModule.DebugLog("ParamList :" + message.ParamList.Count.ToString());
                    }
                    MyListPool<string>.Recycle(lstParam);
                    // The whole parameter list, including the function id in [0], goes to
                    // FunctionShoutGetParam. It needs at least one entry.
                    lstParam = FunctionShoutGetParam(message.UserName, message.ParamList);
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                    {
                        LogModule.DebugLog("lstStr:" + lstParam.Count.ToString());
                    }
                    
                    break; 
                }
            case ESystemMessageType.SystemShout_NewTreasure:
                {
                    MyListPool<string>.Recycle(lstParam);
                    // Unlike the drop and firework branches, no [5] rewrite happens before
                    // formatting.
                    lstParam = FormatGetItemMsg(message.UserName, message.ParamList);
                    break;
                }
            case ESystemMessageType.SystemShout_ShenYuFlag:     // 神域旗帜
                {
                    if (message.ParamList.Count > 2)
                    {
                        int serverIndex = -1;
                        // When TryParse fails, serverIndex becomes 0. Any value other than 1 to 3
                        // keeps dicId at -1, and -1 is passed to the dictionary lookup.
                        int.TryParse(message.ParamList[2], out serverIndex);
                        int dicId = -1;
                        switch (serverIndex)
                        {
                            case 1: dicId = 99537; break;
                            case 2: dicId = 99538; break;
                            case 3: dicId = 99539; break;
                        }
                        message.ParamList[2] = StrDictionary.GetClientDictionaryString(dicId);
                        // The replaced [2] is passed along with the other parameters. ParamList[0]
                        // is also used later in Execute as the link parameter.
                        lstParam.AddRange(message.ParamList);
                    }
                    break;
                }
            case ESystemMessageType.SystemShout_StarCraftOccupy: //星界飞艇系统广播
                {
                    lstParam.AddRange(message.ParamList);
                }
                break;
            default:
                if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                {
                    LogModule.DebugLog("default ParamList :" + message.ParamList.Count.ToString());
                    for (int i = 0; i < message.ParamList.Count; i++)
                    {
                        LogModule.DebugLog("default Param:" + message.ParamList[i]);
                    }
                }
                // Unknown types with parameters are treated like function shouts, with [0] read as
                // a function id. With no parameters, only the user name, if any, is passed on.
                if (message.ParamList.Count > 0)
                {
                    
                    MyListPool<string>.Recycle(lstParam);
                    lstParam = FunctionShoutGetParam(message.UserName, message.ParamList);
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                    {
                        LogModule.DebugLog("lstStr:" + lstParam.Count.ToString());
                    }
                }
                else if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                {
                    LogModule.DebugLog(string.Format("###{0} SystemType:{1} DicId:{2}  ",message.GetType(),message.SystemType,
                            message.DicId));
                }
                break;
        }

        List<UrlData> lstUrlData = null;
        // The sender link is added first, so it always comes before the server-provided urls in
        // the list.
        if (message.UserGuidSpecified && message.UserNameSpecified)
        {
            lstUrlData = MyListPool<UrlData>.Get();
            lstUrlData.Add(ChatTool.CreateUrlData(message.UserName, -1, EChatUrlType.LookOtherPlayer, message.UserGuid.ToString()));
        }

        // For the recharge gift type, these are the same url entries that were read by index
        // earlier to colour the item names.
        if (message.url.Count > 0)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.AddRange(message.url);
        }

        if (systemMsgType == ESystemMessageType.SystemShout_WorldBossFirstKill)
        {
            // 世界boss首杀广播
            int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            // Both world-boss first-kill and lucky-packet shouts are hidden from players below the
            // Param of client config row 8004. This row must exist, since its Param is read with
            // no null check.
            Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8004);
            if (playerLevel < clientConfig.Param)
            {
                MyListPool<string>.Recycle(lstParam);
                return;
            }
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            // The tab id is passed as a string parameter of the link that opens the world boss UI.
            int tabId = 2; // 默认世界Boss
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.OpenWorldBossUI, tabId.ToString()));
        }
        if (systemMsgType == ESystemMessageType.SystemShout_SendGlobalLuckyPacket)
        {
            // 世界红包广播
            int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8004);
            if (playerLevel < clientConfig.Param)
            {
                MyListPool<string>.Recycle(lstParam);
                return;
            }
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1136), -1, EChatUrlType.OpenLuckyPacketUI, "0"));
        }
        // At most one branch of this chain runs for each message, because each branch matches a
        // different system type.
        if (systemMsgType == ESystemMessageType.SystemShout_WorldBossRelife) // 添加后部超链接
        {
            if (message.ParamList.Count > 0)
            {
                if (lstUrlData == null)
                {
                    lstUrlData = MyListPool<UrlData>.Get();
                }
                // The link parameter is the raw boss id from ParamList[0], not the names built in
                // the switch.
                lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.WorldBoss, message.ParamList[0]));
            }
        }
        else if (systemMsgType == ESystemMessageType.SystemShout_PeaceBossRefresh)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            int tabId = 1; // 默认和平boss
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.OpenWorldBossUI, tabId.ToString()));
        }
        else if (systemMsgType == ESystemMessageType.SystemShout_PiaoMiaoShengDianRefresh)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            int tabId = 7; // 默认飘渺圣殿
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.OpenWorldBossUI, tabId.ToString()));
        }
        else if(systemMsgType == ESystemMessageType.SystemShout_TuTengRefresh)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.OpenWorldServerUI, "2"));
        }
        else if (systemMsgType == ESystemMessageType.SystemShout_ShenYuFlag || systemMsgType == ESystemMessageType.SystemShout_ShenYuFlagAutoChange)
        {//神域旗帜
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            // ParamList[0] is read without a count check, so both flag types need at least one
            // parameter here.
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.ShenYuServerUI, message.ParamList[0]));
        }
        else if (systemMsgType == ESystemMessageType.SystemShout_ShenShiBoss)
        {//神矢BOSS
            if (lstUrlData == null)
            {
                lstUrlData = new List<UrlData>();
            }
            // This branch allocates a new list instead of taking one from the pool.
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.OpenWorldServerUI, "4"));
        }
        else if (systemMsgType == ESystemMessageType.SystemShout_BattleNpc)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            // Needs at least three parameters, because [2] becomes the link parameter.
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1, EChatUrlType.QingXuan, message.ParamList[2]));
        }
        else if(systemMsgType == ESystemMessageType.SystemShout_PlayerNameAndItemUrl)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            // lstParam comes from the switch branch above, so [0] is the user name and [1] the
            // coloured item name when the user name was given.
            if (lstParam != null && lstParam.Count >= 2)
            {
                lstUrlData.Add(ChatTool.CreateUrlData(lstParam[0], 0, EChatUrlType.LookOtherPlayer, lstParam[0]));
                lstUrlData.Add(ChatTool.CreateUrlData(lstParam[1], 0, EChatUrlType.ITEM, lstParam[1]));
            }
        }
        // This applies to any type whose DicId is 2101, not only drop items. The id is rewritten
        // on the message before it is sent, and lstParam[1] gets an item link.
        if(message.DicId == 2101)
        {
            message.DicId = 25701;
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            if (lstParam != null && lstParam.Count >= 2)
            {
                lstUrlData.Add(ChatTool.CreateUrlData(lstParam[1], 0, EChatUrlType.ITEM, lstParam[1]));
            }
        }

        // Timed-play shouts send only DicInfo, so the argument and link lists built above are not
        // passed on.
        if (systemMsgType == ESystemMessageType.SystemShout_DurationSys)
        {
            GameManager.gameManager.ChatManager.AddPlayMethodSystemMessage(message.DicInfo);
        }
        else if (!message.DicInfoSpecified)
        {
            // Without DicInfo or a non-zero DicId there is nothing to look up, so the shout is
            // dropped.
            if (message.DicId == 0)
            {
                MyListPool<string>.Recycle(lstParam);
                return;
            }
            // ToArray copies the arguments, so recycling lstParam after this call does not change
            // what was sent.
            GameManager.gameManager.ChatManager.AddSystemShoutMessage(message.DicId, systemMsgType, lstParam.ToArray(), lstUrlData);
        }
        else
        {
            GameManager.gameManager.ChatManager.AddSystemShoutMessageByString(message.DicInfo, systemMsgType, lstParam.ToArray(), lstUrlData);
        }
        // This runs after the shout has been sent and adds a second open event for one specific
        // activity dictionary id.
        if (systemMsgType == ESystemMessageType.SystemShout_Activity && message.DicId == 32026)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitLimitActivityOpen, (int)ELimitActivityType.EnvironmentCompetition);
        }

        // Only the string list is recycled here. Any url list has already been passed to the chat
        // manager.
        MyListPool<string>.Recycle(lstParam);

    }
}
