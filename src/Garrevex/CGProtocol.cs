/*
 * Declares message contracts that protobuf-net serializes, one class per message, each carrying a
 * Message attribute with its own number. Scalar members follow one pattern: a property tagged with
 * a field number writes a public backing field and sets a private flag. A matching Specified
 * property reports that flag, so protobuf-net's XSpecified naming convention can tell an assigned
 * value from an untouched one. List members have no flag and start as empty lists. Six classes
 * have no members at all, so their serialized body is empty and only their Message number tells
 * them apart.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    //玄灵仙阵经验提升
    [Message(1563)]
    [ProtoContract]
    public class CG_LingGangXuLingLevelUp_Ask 
    {
        /// <summary>
        /// Only the Id setter sets this flag. Writing _Id directly leaves it false, so IdSpecified
        /// stays false and the value counts as unset.
        /// </summary>
        private bool IdHasVal;
        /// <summary>
        /// Tags 1 to 3 are the wire field numbers for this message, and changing one changes the
        /// encoded bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Any assignment makes this true, including zero. new CG_LingGangXuLingLevelUp_Ask { Id =
        /// 0 } reports IdSpecified true, while a fresh instance reports false even though Id also
        /// reads 0.
        /// </summary>
        public bool IdSpecified { get { return this.IdHasVal ; } }
        /// <summary>
        /// This field is public, so it can be read or written without going through the property,
        /// and a direct write skips the flag.
        /// </summary>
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
        private bool OptionHasVal;
        [ProtoMember(3, IsRequired = true)]
        public int Option
        {
            get { return _Option; }
            set { _Option = value; OptionHasVal = true; }
        }
        public bool OptionSpecified { get { return this.OptionHasVal ; } }
        public int _Option;
    }
    //玄灵仙阵经验提升

    //玄灵仙阵获取玄灵仙阵信息
    [Message(1565)]
    [ProtoContract]
    public class CG_GetLingGangXuLing
    {

    }
    //玄灵仙阵获取玄灵仙阵信息

    //灵宠技能
    //吉灵、玩魂
    //聚灵陈选择吉灵场景请求
    [Message(1567)]
    [ProtoContract]
    public class CG_JiLingSelTreasureScene 
    {
        private bool TabIdHasVal;
        /// <summary>
        /// TabId is optional. An instance that never assigns TabId reports TabIdSpecified false,
        /// and TabId reads 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified { get { return this.TabIdHasVal ; } }
        public int _TabId;
    }
    //聚灵陈选择吉灵场景请求

    //聚灵陈领取宝箱
    [Message(1570)]
    [ProtoContract]
    public class CG_JiLingGetTreasureReward 
    {
    }
    //聚灵陈领取宝箱

    //吉灵属性加成
    [Message(1572)]
    [ProtoContract]
    public class CG_JiLingAttrExtends 
    {
    }
    //吉灵属性加成

    //吉灵玩魂升级请求
    [Message(1574)]
    [ProtoContract]
    public class CG_JiLingWuHunLevelUp 
    {
        /// <summary>
        /// protobuf-net pairs typeSpecified with type by exact name, so renaming one without the
        /// other breaks the pairing.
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
    }
    //吉灵玩魂升级请求

    //吉灵器灵升级请求
    [Message(1576)]
    [ProtoContract]
    public class CG_JiLingQiLingLevelUp 
    {
        private bool typeHasVal;
        [ProtoMember(1, IsRequired = false)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        public bool typeSpecified { get { return this.typeHasVal ; } }
        public int _type;
        /// <summary>
        /// TabId and type are tracked by separate flags, so either can be specified without the
        /// other.
        /// </summary>
        private bool TabIdHasVal;
        [ProtoMember(2, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified { get { return this.TabIdHasVal ; } }
        public int _TabId;
    }
    //吉灵器灵升级请求

    //吉灵境界升阶请求
    [Message(1578)]
    [ProtoContract]
    public class CG_JiLingJingJieLevelUp 
    {
    }
    //吉灵境界升阶请求

    //吉灵天命升级请求
    [Message(1580)]
    [ProtoContract]
    public class CG_JiLingDestinyLevelUp 
    {
    }
    //吉灵天命升级请求

    //九灵分解
    [Message(1582)]
    [ProtoContract]
    public class CG_JiLingDecompose
    {
        /// <summary>
        /// Only type uses the flag pattern here. DecomposeList under tag 2 has no flag and starts
        /// empty, so an empty list and an absent one both read as empty.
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

    //授灵符自动设置
    [Message(1585)]
    [ProtoContract]
    public class CG_PlayEffect 
    {
        /// <summary>
        /// This repeated tag has no Specified flag. The list starts empty rather than null, so
        /// readers can iterate it without a null check.
        /// </summary>
        [ProtoMember(1)]
        public List<int> TabId = new List<int>();
    }
    //授灵符自动设置

    //授灵符物品绑定模式修改
    [Message(1587)]
    [ProtoContract]
    public class CG_ChangeAutoBindData_Ask 
    {
        /// <summary>
        /// This has the same repeated-int shape as CG_PlayEffect. Decoded entries go into the list
        /// that already exists, which starts empty.
        /// </summary>
        [ProtoMember(1)]
        public List<int> ItemIds = new List<int>();
    }
    //授灵符物品绑定模式修改

    //请求激活兽皇戗专属词缀
    [Message(1592)]
    [ProtoContract]
    public class CG_RequestActiveShouHuangXi_Ask
    {
    }
    //请求激活兽皇戗专属词缀

    //所有装备-碎片锻造
    [Message(1594)]
    [ProtoContract]
    public class CG_EquipStepUp_Ask 
    {
        /// <summary>
        /// Both members are marked required and each has its own flag. Guid and TargetId must both
        /// be assigned through their properties for both Specified checks to report true.
        /// </summary>
        private bool GuidHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return this.GuidHasVal ; } }
        public long _Guid;
        private bool TargetIdHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified { get { return this.TargetIdHasVal ; } }
        public int _TargetId;
    }
    //所有装备-碎片锻造

    //所有装备-拆解
    [Message(1595)]
    [ProtoContract]
    public class CG_EquipStepUpChaiJie_Ask 
    {
        /// <summary>
        /// This message carries only Guid, under the same tag 1 and long type as
        /// CG_EquipStepUp_Ask.
        /// </summary>
        private bool GuidHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return this.GuidHasVal ; } }
        public long _Guid;
    }
    //所有装备-拆解

    //钻石粹炼请求
    [Message(1597)]
    [ProtoContract]
    public class CG_DiamondCuiLian_Ask 
    {
        /// <summary>
        /// This message has four required int members with separate flags. CG_DiamondChaiJie_Ask
        /// repeats these names under the same tags 1 to 4.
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
        /// <summary>
        /// EquipPoint, SlotIndex and Level each report their own Specified value. Assigning only
        /// DiamondId leaves the other three reporting false.
        /// </summary>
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

    //钻石拆解请求
    [Message(1600)]
    [ProtoContract]
    public class CG_DiamondChaiJie_Ask 
    {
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
        /// <summary>
        /// DiamondGuid under tag 5 is the only long here and the only member not shared with
        /// CG_DiamondCuiLian_Ask.
        /// </summary>
        private bool DiamondGuidHasVal;
        [ProtoMember(5, IsRequired = true)]
        public long DiamondGuid
        {
            get { return _DiamondGuid; }
            set { _DiamondGuid = value; DiamondGuidHasVal = true; }
        }
        public bool DiamondGuidSpecified { get { return this.DiamondGuidHasVal ; } }
        public long _DiamondGuid;
    }
    //钻石拆解请求
}
