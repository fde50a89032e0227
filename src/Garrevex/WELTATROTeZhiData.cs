/*
 * Three protobuf-net messages for traits. WELTATROTeZhiData, tagged Message(2015), holds a bag
 * list and an equip list of WELTATROTeZhiItem, a list of per-slot WELTATROTeZhiStrengthenData, and
 * an int point total; the other two classes are its element types. Every scalar uses a setter that
 * raises a HasVal flag, which its Specified property reports. The classes do not check that an
 * item's Guid appears in only one of the two lists.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    [Message(2015)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROTeZhiData
    {
        /// <summary>
        /// 背包中的特质
        /// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<WELTATROTeZhiItem> TeZhiBagList = new List<WELTATROTeZhiItem>();
        /// <summary>
        /// 装备栏中的特质
        /// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<WELTATROTeZhiItem> TeZhiEquipList = new List<WELTATROTeZhiItem>();
        /// <summary>
        /// 强化信息
        /// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<WELTATROTeZhiStrengthenData> StrengthenData = new List<WELTATROTeZhiStrengthenData>();
        /// <summary>
        /// TeZhiPoint is the only scalar in WELTATROTeZhiData and takes tag 4, after the three
        /// lists on tags 1 to 3.
        /// </summary>
        private bool TeZhiPointHasVal;
        public int _TeZhiPoint;
        /// <summary>
        /// 分配点
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int TeZhiPoint
        {
            get { return _TeZhiPoint; }
            set { _TeZhiPoint = value; TeZhiPointHasVal = true; }
        }
        public bool TeZhiPointSpecified { get { var val = TeZhiPoint; return TeZhiPointHasVal; } }

    }

    /// <summary>
    /// Message 2016 pairs an equipment-slot number with its strengthen level. One instance is kept
    /// per entry in WELTATROTeZhiData.StrengthenData.
    /// </summary>
    [Message(2016)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROTeZhiStrengthenData
    {
        /// <summary>
        /// Component is an int slot number. StrengthenData can hold two entries with the same
        /// Component, because nothing here rejects duplicates.
        /// </summary>
        private bool ComponentHasVal;
        public int _Component;
        /// <summary>
        /// 特质装备栏部位
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified { get { var val = Component; return ComponentHasVal; } }
        /// <summary>
        /// Level is the strengthen level for that slot. An entry decoded without tag 2 keeps Level
        /// at 0 with LevelSpecified false.
        /// </summary>
        private bool LevelHasVal;
        public int _Level;
        /// <summary>
        /// 强化等级
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { var val = Level; return LevelHasVal; } }

    }

    /// <summary>
    /// Message 2017 is shared by both the bag list and the equip list in WELTATROTeZhiData.
    /// </summary>
    [Message(2017)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROTeZhiItem
    {
        /// <summary>
        /// Id is the static item id and Guid is a long per-instance id, so two items can share an
        /// Id yet differ in Guid.
        /// </summary>
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 道具静态ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { var val = Id; return IdHasVal; } }
        private bool GuidHasVal;
        public long _Guid;
        /// <summary>
        /// 服务器分配的唯一GUID
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { var val = Guid; return GuidHasVal; } }
        /// <summary>
        /// IsBind is a bool, and its flag still separates an explicit false from a value never set.
        /// </summary>
        private bool IsBindHasVal;
        public bool _IsBind;
        /// <summary>
        /// 是否绑的物品
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsBind
        {
            get { return _IsBind; }
            set { _IsBind = value; IsBindHasVal = true; }
        }
        public bool IsBindSpecified { get { var val = IsBind; return IsBindHasVal; } }

    }
}
