/*
 * Requests ranking lists from the server and turns the replies into client events. GetRankList
 * sends the query, and OnGetRankList chooses which update event to fire from the rank table's
 * ShowType. OnUpdatePlayerRankInfo copies a viewed player's details into the read-only
 * RankPlayerInfo struct before broadcasting it. CacheRankeBaseId is the only state held, and
 * Cleaer resets it to -1.
 */
using System.Collections.Generic;
using Garrevex;

public class RankManager
{
    public int CacheRankeBaseId { get; set; }


    public void Cleaer()
    {
        CacheRankeBaseId = -1;
    }
    /// <summary>
    /// Hides the search notice before sending, then sends the rank type as Id and the group, which
    /// defaults to 0.
    /// </summary>
    public void GetRankList(int nRankType, int nGroup = 0)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse);
        CG_RankListAsk cs = new CG_RankListAsk();
        cs.Group = nGroup;
        cs.Id = nRankType;
        NetworkSystem.Instance.SendMessage(cs);
    }

    public void OnGetRankList(int nRankType, int nGroupId,List<WELTATRORankUnit> vList)
    {
        // The notice is hidden only for two or more entries; an empty or single-entry reply shows
        // it.
        if (vList.Count > 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeTrue);
        }
        // If the rank type has no table row the method returns here, so even types 300 and 301
        // fire no update event.
        Tab_RankBase rankBase = DataInstance<Tab_RankBase>.Instance.GetDataById(nRankType);
        if (rankBase == null)
        {
            return;
        }
        // ShowType 0 and 1 fire the same event; 2 also passes the group id; 3 passes only the
        // list; any other value fires nothing from this switch.
        switch(rankBase.ShowType)
        {
            case 0:
            {
                    CEventManager.Instance.FireEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, nRankType, vList);
                }
                break;
            case 1:
                {
                    CEventManager.Instance.FireEvent<int,List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, nRankType,vList);
                }
                break;
            case 2:
                {
                    CEventManager.Instance.FireEvent<int,int, List<WELTATRORankUnit>>(EEventType.Event_UpdateTowerSmallRankingList,nRankType,nGroupId, vList);
                }
                break;
            case 3:
                {
                    CEventManager.Instance.FireEvent<List<WELTATRORankUnit>>(EEventType.Event_UpdateZhuQueRankList, vList);
                }
                break;
        }
        // Types 300 and 301 always get the general update here, so if their ShowType is 0 or 1
        // that event fires twice.
        if(nRankType == 301 || nRankType == 300)
        {
            CEventManager.Instance.FireEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, nRankType, vList);
        }

    }

    public void OnUpdatePlayerRankInfo(GC_RankViewPlayerInfo msg)
    {
        CEventManager.Instance.FireEvent<RankPlayerInfo>(EEventType.Event_UpdateRankPlayerInfo,new RankPlayerInfo(msg));
    }

    

    /// <summary>
    /// Read-only snapshot of a ranked player's display data, built only from a
    /// GC_RankViewPlayerInfo message.
    /// </summary>
    public struct RankPlayerInfo
    {
        public readonly int rankId;
        //玩家guid
        public readonly long guid;
        //战斗力
        public readonly long combatPower;
        //坐骑
        public readonly int horse;
        //职业
        public readonly int occupation;
        //翅膀
        public readonly int wing;
        //装备列表
        public readonly List<ChatShowEquip> otherEquipList;
        //星魂
        public readonly int starSoul;
        //战宠
        public readonly int warPet;
        //主角在线状态 1在线 2离线 3隐身
        public readonly int onLineState;
        //捏脸数据
        public readonly WELTATROKneadFaceFinalData kneadFaceFinalData;
        //捏脸动态染色数据
        public readonly List<AvatarColorInfo> avatarColorInfos;
        //主角服装模型ID
        public readonly int ClothModelID;
        //主角武器模型ID
        public readonly int WeaponModelID;
        //主角发型模型ID
        public readonly int HairModelID;
        //玩家性别
        public readonly int Sex;
        //卖点列表
        public readonly List<WELTATROMaiDianData> MaiDianDataList;

        public RankPlayerInfo(GC_RankViewPlayerInfo msg)
        {
            rankId = msg.rankId;
            guid = msg.guid;
            combatPower = msg.fighting;
            horse = msg.horse;
            occupation = msg.occupation;
            wing = msg.wing;
            otherEquipList = msg.OtherEquipList;
            starSoul = msg.starSoul;
            onLineState = msg.onlineState;
            kneadFaceFinalData = msg.KneadFaceFinalData;
            avatarColorInfos = msg.AvatarColorInfo;
            ClothModelID = msg.ClothModelID;
            WeaponModelID = msg.WeaponModelID;
            HairModelID = msg.HairModelID;
            Sex = msg.Sex;
            warPet = msg.WarPetTableId;
            // MaiDianDataList gets its own new list filled from the message; the other lists are
            // assigned straight from the message's members.
            MaiDianDataList = new List<WELTATROMaiDianData>();
            MaiDianDataList.AddRange(msg.MaiDianList);
        }
    }

    /// <summary>
    /// Joins the step name from Utils.GetStepName, "Lv." and the level with no spaces, e.g. level 5
    /// gives the step name followed by "Lv.5".
    /// </summary>
    public static string GetZuoJiName(Tab_PetBase vPetData,int level)
    {
        var builder = MyStrBuilder.Get();
        builder.Append(Utils.GetStepName(vPetData.Step));
        builder.Append("Lv.");
        builder.Append(level);
        string petName = builder.ToString();
        MyStrBuilder.Recycle(builder);
        return petName;
    }

}
