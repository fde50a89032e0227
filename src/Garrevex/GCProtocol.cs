/*
 * Declares a second set of protobuf-net message contracts that use the same member pattern: each
 * tagged property writes a public backing field and sets a private flag, and its Specified
 * property reports that flag. Most Message numbers here sit one above a number in the CG file,
 * such as 1563 and 1564. 1569, 1584, 1589, 1590, 1591 and 1599 have no such partner. Members typed
 * as WELTATRO classes are references, and their Specified checks also require a non-null value.
 * Two classes have no members and serialize to an empty body.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    //玄灵仙阵经验提升
    [Message(1564)]
    [ProtoContract]
    public class GC_LingGangXuLingLevelUp_Ret 
    {
        /// <summary>
        /// Id and Type use tags 1 and 2 with the same names and types as in
        /// CG_LingGangXuLingLevelUp_Ask. Tag 3 here is the bool Success rather than the int Option.
        /// </summary>
        private bool IdHasVal;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return this.IdHasVal ; } }
        public int _Id;
        private bool TypeHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return this.TypeHasVal ; } }
        public int _Type;
        /// <summary>
        /// Assigning Success = false still sets the flag. SuccessSpecified therefore separates an
        /// explicit false from a value that was never assigned, which also reads false.
        /// </summary>
        private bool SuccessHasVal;
        [ProtoMember(3, IsRequired = true)]
        public bool Success
        {
            get { return _Success; }
            set { _Success = value; SuccessHasVal = true; }
        }
        public bool SuccessSpecified { get { return this.SuccessHasVal ; } }
        public bool _Success;
        private bool LingWuCountHasVal;
        /// <summary>
        /// This is the only optional member of the message; the three before it are marked
        /// required.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public int LingWuCount
        {
            get { return _LingWuCount; }
            set { _LingWuCount = value; LingWuCountHasVal = true; }
        }
        public bool LingWuCountSpecified { get { return this.LingWuCountHasVal ; } }
        public int _LingWuCount;
    }
    //玄灵仙阵经验提升

    //玄灵仙阵同步玄灵仙阵数据
    [Message(1566)]
    [ProtoContract]
    public class GC_SyncLingGangXuLingData 
    {
        /// <summary>
        /// Unlike the int members, the Specified check below needs both the flag and a non-null
        /// value.
        /// </summary>
        private bool LingGangXuLingHasVal;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROLingGangXuLing LingGangXuLing
        {
            get { return _LingGangXuLing; }
            set { _LingGangXuLing = value; LingGangXuLingHasVal = true; }
        }
        /// <summary>
        /// Assigning null through the setter sets the flag, yet this still returns false because of
        /// the null test. A never-assigned instance also returns false.
        /// </summary>
        public bool LingGangXuLingSpecified { get { return this.LingGangXuLing!= null && this.LingGangXuLingHasVal ; } }
        public WELTATROLingGangXuLing _LingGangXuLing;
    }
    //玄灵仙阵同步玄灵仙阵数据

    //灵宠技能
    //吉灵、玩魂
    //聚灵陈选择吉灵场景返回
    [Message(1568)]
    [ProtoContract]
    public class GC_JiLingSelTreasureScene 
    {
        /// <summary>
        /// The current and next scene ids are independent optional ints. Assigning only
        /// NextTreasureSceneId leaves CcurTreasureSceneIdSpecified false.
        /// </summary>
        private bool CcurTreasureSceneIdHasVal;
        [ProtoMember(1, IsRequired = false)]
        public int CcurTreasureSceneId
        {
            get { return _CcurTreasureSceneId; }
            set { _CcurTreasureSceneId = value; CcurTreasureSceneIdHasVal = true; }
        }
        public bool CcurTreasureSceneIdSpecified { get { return this.CcurTreasureSceneIdHasVal ; } }
        public int _CcurTreasureSceneId;
        private bool NextTreasureSceneIdHasVal;
        [ProtoMember(2, IsRequired = false)]
        public int NextTreasureSceneId
        {
            get { return _NextTreasureSceneId; }
            set { _NextTreasureSceneId = value; NextTreasureSceneIdHasVal = true; }
        }
        public bool NextTreasureSceneIdSpecified { get { return this.NextTreasureSceneIdHasVal ; } }
        public int _NextTreasureSceneId;
    }
    //聚灵陈选择吉灵场景返回

    //聚灵陈请求宝箱列表和时间
    [Message(1569)]
    [ProtoContract]
    public class GC_JiLingSendTreasureRewardList 
    {
        /// <summary>
        /// The list starts empty, so a message with no entries still exposes a usable list.
        /// Repeated members have no Specified flag.
        /// </summary>
        [ProtoMember(1)]
        public List<int> TreasureRewardList1 = new List<int>();
    }
    //聚灵陈请求宝箱列表和时间

    //聚灵陈领取宝箱
    [Message(1571)]
    [ProtoContract]
    public class GC_JiLingGetTreasureReward 
    {
        /// <summary>
        /// GetRewardTime is a long, unlike the int members around it. If it is never assigned, it
        /// reads 0 and GetRewardTimeSpecified is false.
        /// </summary>
        private bool GetRewardTimeHasVal;
        [ProtoMember(1, IsRequired = false)]
        public long GetRewardTime
        {
            get { return _GetRewardTime; }
            set { _GetRewardTime = value; GetRewardTimeHasVal = true; }
        }
        public bool GetRewardTimeSpecified { get { return this.GetRewardTimeHasVal ; } }
        public long _GetRewardTime;
    }
    //聚灵陈领取宝箱

    //吉灵属性加成
    [Message(1573)]
    [ProtoContract]
    public class GC_JiLingAttrExtends 
    {
        /// <summary>
        /// This is the only member of the message. It is optional and follows the usual flag
        /// pattern.
        /// </summary>
        private bool JiLingAttrPercentLevelHasVal;
        [ProtoMember(1, IsRequired = false)]
        public int JiLingAttrPercentLevel
        {
            get { return _JiLingAttrPercentLevel; }
            set { _JiLingAttrPercentLevel = value; JiLingAttrPercentLevelHasVal = true; }
        }
        public bool JiLingAttrPercentLevelSpecified { get { return this.JiLingAttrPercentLevelHasVal ; } }
        public int _JiLingAttrPercentLevel;
    }
    //吉灵属性加成

    //吉灵玩魂升级返回
    [Message(1575)]
    [ProtoContract]
    public class GC_JiLingWuHunLevelUp 
    {
        private bool WuHunJiLingDataHasVal;
        /// <summary>
        /// The only member uses tag 6, and tags 1 to 5 are unused in this class. Any encoder must
        /// write this value under field 6 for it to be read here.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public WELTATROWuHunJiLingData WuHunJiLingData
        {
            get { return _WuHunJiLingData; }
            set { _WuHunJiLingData = value; WuHunJiLingDataHasVal = true; }
        }
        /// <summary>
        /// This reports true only when the setter has run and the stored reference is not null.
        /// </summary>
        public bool WuHunJiLingDataSpecified { get { return this.WuHunJiLingData!= null && this.WuHunJiLingDataHasVal ; } }
        public WELTATROWuHunJiLingData _WuHunJiLingData;
    }
    //吉灵玩魂升级返回

    //吉灵器灵升级反馈
    [Message(1577)]
    [ProtoContract]
    public class GC_JiLingQiLingLevelUp 
    {
        /// <summary>
        /// Tags 1 and 2 match CG_JiLingQiLingLevelUp in name and type, and tag 3 adds Level. All
        /// three are optional with separate flags.
        /// </summary>
        private bool typeHasVal;
        [ProtoMember(1, IsRequired = false)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        public bool typeSpecified { get { return this.typeHasVal ; } }
        public int _type;
        private bool TabIdHasVal;
        [ProtoMember(2, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified { get { return this.TabIdHasVal ; } }
        public int _TabId;
        private bool LevelHasVal;
        [ProtoMember(3, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return this.LevelHasVal ; } }
        public int _Level;
    }
    //吉灵器灵升级反馈

    //吉灵境界升阶返回
    [Message(1579)]
    [ProtoContract]
    public class GC_JiLingJingJieLevelUp 
    {
    }
    //吉灵境界升阶返回

    //吉灵天命升级反馈
    [Message(1581)]
    [ProtoContract]
    public class GC_JiLingDestinyLevelUp 
    {
    }
    //吉灵天命升级反馈

    //九灵分解
    [Message(1583)]
    [ProtoContract]
    public class GC_JiLingDecompose
    {
        /// <summary>
        /// This message has the same two tags as CG_JiLingDecompose: an int type under 1 and a
        /// List&lt;long&gt; under 2 that starts empty.
        /// </summary>
        private bool typeHasVal;
        [ProtoMember(1, IsRequired = false)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        public bool typeSpecified { get { return this.typeHasVal ; } }
        public int _type;
        //分解列表
        [ProtoMember(2)]
        public List<long> DecomposeList = new List<long>();
        //分解列表
    }
    //九灵分解

    //同步九灵背包
    [Message(1584)]
    [ProtoContract]
    public class GC_SysJiLingBagList 
    {
        /// <summary>
        /// JiLingBagUnit is a reference member. As with the other WELTATRO-typed members, its
        /// Specified check needs the flag and a non-null value.
        /// </summary>
        private bool JiLingBagUnitHasVal;
        [ProtoMember(1, IsRequired = false)]
        public WELTATROJiLingBagUnit JiLingBagUnit
        {
            get { return _JiLingBagUnit; }
            set { _JiLingBagUnit = value; JiLingBagUnitHasVal = true; }
        }
        public bool JiLingBagUnitSpecified { get { return this.JiLingBagUnit!= null && this.JiLingBagUnitHasVal ; } }
        public WELTATROJiLingBagUnit _JiLingBagUnit;
    }
    //同步九灵背包

    //授灵符自动设置
    [Message(1586)]
    [ProtoContract]
    public class GC_PlayEffect 
    {
        /// <summary>
        /// This has the same shape as CG_PlayEffect: one repeated int tag, with no flag, starting
        /// as an empty list.
        /// </summary>
        [ProtoMember(1)]
        public List<int> TabId = new List<int>();
    }
    //授灵符自动设置

    //授灵符物品绑定模式修改
    [Message(1588)]
    [ProtoContract]
    public class GC_ChangeAutoBindData_Ret 
    {
        /// <summary>
        /// This mirrors CG_ChangeAutoBindData_Ask: ItemIds is a repeated int under tag 1 and starts
        /// empty.
        /// </summary>
        [ProtoMember(1)]
        public List<int> ItemIds = new List<int>();
    }
    //授灵符物品绑定模式修改

    //玄灵仙阵杀怪提示
    [Message(1589)]
    [ProtoContract]
    public class GC_SyncXuLingXianZhen 
    {
        /// <summary>
        /// The two required counts have separate flags. Assigning only KillLittleMonster leaves
        /// KillMiddleMonsterSpecified false, and KillMiddleMonster reads 0.
        /// </summary>
        private bool KillLittleMonsterHasVal;
        [ProtoMember(1, IsRequired = true)]
        public int KillLittleMonster
        {
            get { return _KillLittleMonster; }
            set { _KillLittleMonster = value; KillLittleMonsterHasVal = true; }
        }
        public bool KillLittleMonsterSpecified { get { return this.KillLittleMonsterHasVal ; } }
        public int _KillLittleMonster;
        private bool KillMiddleMonsterHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int KillMiddleMonster
        {
            get { return _KillMiddleMonster; }
            set { _KillMiddleMonster = value; KillMiddleMonsterHasVal = true; }
        }
        public bool KillMiddleMonsterSpecified { get { return this.KillMiddleMonsterHasVal ; } }
        public int _KillMiddleMonster;
    }
    //玄灵仙阵杀怪提示

    //玄灵仙阵boss出现提示
    [Message(1590)]
    [ProtoContract]
    public class GC_XuLingXianZhenBossEnter 
    {
        /// <summary>
        /// This single required long follows the usual pattern. A fresh instance reads 0 and
        /// reports CountDownSpecified false.
        /// </summary>
        private bool CountDownHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long CountDown
        {
            get { return _CountDown; }
            set { _CountDown = value; CountDownHasVal = true; }
        }
        public bool CountDownSpecified { get { return this.CountDownHasVal ; } }
        public long _CountDown;
    }
    //玄灵仙阵boss出现提示

    //玄灵仙阵boss死亡提示
    [Message(1591)]
    [ProtoContract]
    public class GC_XuLingXianZhenBossDead 
    {
        /// <summary>
        /// This single required int is under tag 1. Id is set and reported the same way as in the
        /// other messages.
        /// </summary>
        private bool IdHasVal;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return this.IdHasVal ; } }
        public int _Id;
    }
    //玄灵仙阵boss死亡提示

    //请求激活兽皇专属词缀返回
    [Message(1593)]
    [ProtoContract]
    public class GC_ActiveShouHuangXi_Ret
    {
        /// <summary>
        /// Both members are optional with separate flags, so either can be reported without the
        /// other.
        /// </summary>
        private bool ActiveTimeHasVal;
        [ProtoMember(1, IsRequired = false)]
        public int ActiveTime
        {
            get { return _ActiveTime; }
            set { _ActiveTime = value; ActiveTimeHasVal = true; }
        }
        public bool ActiveTimeSpecified { get { return this.ActiveTimeHasVal ; } }
        public int _ActiveTime;
        private bool LevelHasVal;
        [ProtoMember(2, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return this.LevelHasVal ; } }
        public int _Level;
    }
    //请求激活兽皇专属词缀返回

    //所有装备-碎片锻造
    [Message(1596)]
    [ProtoContract]
    public class GC_UpdateItem_Ret 
    {
        /// <summary>
        /// Equip holds a WELTATROEquipItem reference. EquipSpecified needs both the flag and a
        /// non-null value, so assigning null leaves it false.
        /// </summary>
        private bool EquipHasVal;
        [ProtoMember(1, IsRequired = false)]
        public WELTATROEquipItem Equip
        {
            get { return _Equip; }
            set { _Equip = value; EquipHasVal = true; }
        }
        public bool EquipSpecified { get { return this.Equip!= null && this.EquipHasVal ; } }
        public WELTATROEquipItem _Equip;
    }
    //所有装备-碎片锻造

    //钻石粹炼请求
    [Message(1598)]
    [ProtoContract]
    public class GC_DiamondCuiLian_Ret 
    {
        /// <summary>
        /// This message carries tags 1 to 4 with the same names and types as CG_DiamondCuiLian_Ask,
        /// and all four are marked required.
        /// </summary>
        private bool DiamondIdHasVal;
        [ProtoMember(1, IsRequired = true)]
        public int DiamondId
        {
            get { return _DiamondId; }
            set { _DiamondId = value; DiamondIdHasVal = true; }
        }
        public bool DiamondIdSpecified { get { return this.DiamondIdHasVal ; } }
        public int _DiamondId;
        private bool EquipPointHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        public bool EquipPointSpecified { get { return this.EquipPointHasVal ; } }
        public int _EquipPoint;
        private bool SlotIndexHasVal;
        [ProtoMember(3, IsRequired = true)]
        public int SlotIndex
        {
            get { return _SlotIndex; }
            set { _SlotIndex = value; SlotIndexHasVal = true; }
        }
        public bool SlotIndexSpecified { get { return this.SlotIndexHasVal ; } }
        public int _SlotIndex;
        private bool LevelHasVal;
        [ProtoMember(4, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return this.LevelHasVal ; } }
        public int _Level;
    }
    //钻石粹炼请求

    //钻石粹炼等级刷新
    [Message(1599)]
    [ProtoContract]
    public class GC_DiamondCuiLianLevelSync 
    {
        /// <summary>
        /// DiamondGuid is tag 1 here, tag 5 in CG_DiamondChaiJie_Ask and tag 4 in
        /// GC_DiamondChaiJie_Ret. Tag numbers are per message, so the same name sits under
        /// different tags.
        /// </summary>
        private bool DiamondGuidHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long DiamondGuid
        {
            get { return _DiamondGuid; }
            set { _DiamondGuid = value; DiamondGuidHasVal = true; }
        }
        public bool DiamondGuidSpecified { get { return this.DiamondGuidHasVal ; } }
        public long _DiamondGuid;
        /// <summary>
        /// CuiLianLevel is a required int under tag 2 and has its own flag.
        /// </summary>
        private bool CuiLianLevelHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int CuiLianLevel
        {
            get { return _CuiLianLevel; }
            set { _CuiLianLevel = value; CuiLianLevelHasVal = true; }
        }
        public bool CuiLianLevelSpecified { get { return this.CuiLianLevelHasVal ; } }
        public int _CuiLianLevel;
    }
    //钻石粹炼等级刷新

    //钻石拆解反馈
    [Message(1601)]
    [ProtoContract]
    public class GC_DiamondChaiJie_Ret 
    {
        /// <summary>
        /// This message drops Level from the layout of CG_DiamondChaiJie_Ask, so DiamondGuid sits
        /// under tag 4 instead of 5.
        /// </summary>
        private bool DiamondIdHasVal;
        [ProtoMember(1, IsRequired = true)]
        public int DiamondId
        {
            get { return _DiamondId; }
            set { _DiamondId = value; DiamondIdHasVal = true; }
        }
        public bool DiamondIdSpecified { get { return this.DiamondIdHasVal ; } }
        public int _DiamondId;
        private bool EquipPointHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        public bool EquipPointSpecified { get { return this.EquipPointHasVal ; } }
        public int _EquipPoint;
        private bool SlotIndexHasVal;
        [ProtoMember(3, IsRequired = true)]
        public int SlotIndex
        {
            get { return _SlotIndex; }
            set { _SlotIndex = value; SlotIndexHasVal = true; }
        }
        public bool SlotIndexSpecified { get { return this.SlotIndexHasVal ; } }
        public int _SlotIndex;
        private bool DiamondGuidHasVal;
        [ProtoMember(4, IsRequired = true)]
        public long DiamondGuid
        {
            get { return _DiamondGuid; }
            set { _DiamondGuid = value; DiamondGuidHasVal = true; }
        }
        public bool DiamondGuidSpecified { get { return this.DiamondGuidHasVal ; } }
        public long _DiamondGuid;
    }
    //钻石拆解反馈
}
