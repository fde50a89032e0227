/*
 * Declares the protobuf-net message contracts for inventory and scene traffic: splitting and
 * sorting stacks, equipping and unequipping, the temporary bag, full and partial item lists,
 * ground drops and pickup, capacity purchase, and the scene-change request. Each class carries a
 * Message number from 42 to 64, and requests and replies for one operation sit at adjacent
 * numbers. Every scalar member follows one pattern: a property whose setter stores into a public
 * backing field and raises a private HasVal flag, and a Specified getter that reports that flag.
 * Lists are created empty at construction, so they are never null on a freshly built or freshly
 * read message.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Lidgren.Network;
using ProtoBuf;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// 拆分物品
    /// </summary>
    [ProtoContract]
    [Message(42)]
    public class CG_SplitItem_Ask
    {


        /// <summary>
        /// 物品ID
        /// </summary>
        private bool ItemGuidHasVal;
        /// <summary>
        /// protobuf-net reads and writes this member through the property, so decoding a message
        /// that contains tag 1 runs the setter and raises ItemGuidHasVal just as local code does.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            // The setter is the only place that raises ItemGuidHasVal. Assigning _ItemGuid
            // directly changes the value but leaves the flag false, so ItemGuidSpecified keeps
            // reporting false.
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        /// <summary>
        /// ItemGuidSpecified reads the property into a discarded local and returns only the flag.
        /// An ItemGuid of 0 set through the property counts as specified, while a newly constructed
        /// message reports false.
        /// </summary>
        public long _ItemGuid; public bool ItemGuidSpecified { get { var x = ItemGuid; return ItemGuidHasVal; } }

        /// <summary>
        /// 数量
        /// </summary>
        private bool ItemCountHasVal;
        /// <summary>
        /// Setting ItemCount = 5 stores 5 in _ItemCount and marks it specified. Nothing here checks
        /// that the count is positive or fits the stack, so 0 or a negative number is sent as
        /// given.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public int _ItemCount; public bool ItemCountSpecified { get { var x = ItemCount; return ItemCountHasVal; } }
    }
    /// <summary>
    /// 拆分物品的结果给客户端
    /// </summary>
    [ProtoContract]
    [Message(43)]
    public class GC_SplitItem_Ret
    {


        /// <summary>
        /// 物品ID
        /// </summary>
        private bool OriginItemGuidHasVal;
        /// <summary>
        /// Tags 1 and 2 reuse the same numbers and types as the request's ItemGuid and ItemCount,
        /// but the reply adds a third member holding a whole item object.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long OriginItemGuid
        {
            get { return _OriginItemGuid; }
            set { _OriginItemGuid = value; OriginItemGuidHasVal = true; }
        }
        public long _OriginItemGuid; public bool OriginItemGuidSpecified { get { var x = OriginItemGuid; return OriginItemGuidHasVal; } }

        /// <summary>
        /// 数量
        /// </summary>
        private bool OriginItemCountHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int OriginItemCount
        {
            get { return _OriginItemCount; }
            set { _OriginItemCount = value; OriginItemCountHasVal = true; }
        }
        public int _OriginItemCount; public bool OriginItemCountSpecified { get { var x = OriginItemCount; return OriginItemCountHasVal; } }

        /// <summary>
        /// 新物品
        /// </summary>
        private bool NewItemHasVal;
        [ProtoMember(3, IsRequired = true)]
        public WELTATROComItem NewItem
        {
            get { return _NewItem; }
            set { _NewItem = value; NewItemHasVal = true; }
        }
        /// <summary>
        /// Unlike the scalar flags, NewItemSpecified also requires a non-null reference. Setting
        /// NewItem = null raises NewItemHasVal yet still reports false.
        /// </summary>
        public WELTATROComItem _NewItem; public bool NewItemSpecified { get { var x = NewItem; return x != null && NewItemHasVal; } }
    }



    /// <summary>
    /// 物品整理
    /// </summary>
    [ProtoContract]
    [Message(44)]
    public class CG_SortItemBag
    {


        /// <summary>
        /// 背包分页索引
        /// </summary>
        private bool WarehouseIndexHasVal;
        /// <summary>
        /// No range check is applied, and index 0 is an ordinary value. Only
        /// WarehouseIndexSpecified tells a sent 0 apart from a member that was never set.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int WarehouseIndex
        {
            get { return _WarehouseIndex; }
            set { _WarehouseIndex = value; WarehouseIndexHasVal = true; }
        }
        public int _WarehouseIndex; public bool WarehouseIndexSpecified { get { var x = WarehouseIndex; return WarehouseIndexHasVal; } }
    }
    /// <summary>
    /// 物品整理结果
    /// </summary>
    [ProtoContract]
    [Message(45)]
    public class GC_SortItemBag_Ret
    {
        /// <summary>
        /// SortResult starts as an empty list, so readers can iterate it without a null check. A
        /// repeated field with no elements writes no bytes, and the receiver again ends up with an
        /// empty list.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROComItem> SortResult = new List<WELTATROComItem>();

        /// <summary>
        /// 背包分页索引
        /// </summary>
        private bool WarehouseIndexHasVal;
        /// <summary>
        /// Here the index is tag 2, placed after the list, while in CG_SortItemBag it is tag 1. Tag
        /// numbers, not declaration order, decide how each side reads the bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int WarehouseIndex
        {
            get { return _WarehouseIndex; }
            set { _WarehouseIndex = value; WarehouseIndexHasVal = true; }
        }
        public int _WarehouseIndex; public bool WarehouseIndexSpecified { get { var x = WarehouseIndex; return WarehouseIndexHasVal; } }
    }


    /// <summary>
    /// 装备物品
    /// </summary>
    [ProtoContract]
    [Message(46)]
    public class CG_EQUIP_ITEM
    {


        /// <summary>
        /// 物品ID
        /// </summary>
        private bool EquipGuidHasVal;
        /// <summary>
        /// EquipGuid is the only member of this request that is declared required. GuidSwap below
        /// is optional.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        public long _EquipGuid; public bool EquipGuidSpecified { get { var x = EquipGuid; return EquipGuidHasVal; } }

        /// <summary>
        /// 替换装备的ID(目前优先顺序从左往右，没有传-1)
        /// </summary>
        private bool GuidSwapHasVal;
        /// <summary>
        /// According to its summary, the sender puts -1 when there is nothing to replace. A -1
        /// assigned through the property still raises GuidSwapHasVal, so GuidSwapSpecified
        /// separates "sent -1" from "never assigned", which reads as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public long GuidSwap
        {
            get { return _GuidSwap; }
            set { _GuidSwap = value; GuidSwapHasVal = true; }
        }
        public long _GuidSwap; public bool GuidSwapSpecified { get { var x = GuidSwap; return GuidSwapHasVal; } }
    }
    /// <summary>
    /// 装备装备之后 返回装备数据
    /// </summary>
    [ProtoContract]
    [Message(47)]
    public class GC_EQUIP_ITEM_RET
    {


        /// <summary>
        /// 物品ID
        /// </summary>
        private bool EquipGuidHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        public long _EquipGuid; public bool EquipGuidSpecified { get { var x = EquipGuid; return EquipGuidHasVal; } }

        /// <summary>
        /// 被替换下来的装备的ID
        /// </summary>
        private bool UnEquipGuidHasVal;
        /// <summary>
        /// UnEquipGuid is required, so it is written even when the request had no item to replace.
        /// Its value in that case is set by the sender and is not fixed here.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long UnEquipGuid
        {
            get { return _UnEquipGuid; }
            set { _UnEquipGuid = value; UnEquipGuidHasVal = true; }
        }
        public long _UnEquipGuid; public bool UnEquipGuidSpecified { get { var x = UnEquipGuid; return UnEquipGuidHasVal; } }

        /// <summary>
        /// 操作结果
        /// </summary>
        private bool OptResultHasVal;
        /// <summary>
        /// OptResult is a plain int, and its result codes are not defined in these classes. The
        /// same holds for optresult in GC_UNEQUIP_ITEM_RET.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int OptResult
        {
            get { return _OptResult; }
            set { _OptResult = value; OptResultHasVal = true; }
        }
        public int _OptResult; public bool OptResultSpecified { get { var x = OptResult; return OptResultHasVal; } }
    }
    /// <summary>
    /// 脱掉装备
    /// </summary>
    [ProtoContract]
    [Message(48)]
    public class CG_UNEQUIP_ITEM
    {


        /// <summary>
        /// 物品guid
        /// </summary>
        private bool equipguidHasVal;
        /// <summary>
        /// The lowercase name differs from EquipGuid in messages 46 and 47. Member names never
        /// reach the wire: only tag 1 and its long type have to match the other side.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long equipguid
        {
            get { return _equipguid; }
            set { _equipguid = value; equipguidHasVal = true; }
        }
        public long _equipguid; public bool equipguidSpecified { get { var x = equipguid; return equipguidHasVal; } }
    }
    /// <summary>
    /// Reply at Message 49, next to the unequip request at 48. It echoes the request's guid at the
    /// same tag 1 and adds a result code at tag 2.
    /// </summary>
    [ProtoContract]
    [Message(49)]
    public class GC_UNEQUIP_ITEM_RET
    {


        /// <summary>
        /// 物品guid
        /// </summary>
        private bool equipguidHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long equipguid
        {
            get { return _equipguid; }
            set { _equipguid = value; equipguidHasVal = true; }
        }
        public long _equipguid; public bool equipguidSpecified { get { var x = equipguid; return equipguidHasVal; } }

        /// <summary>
        /// 操作结果
        /// </summary>
        private bool optresultHasVal;
        /// <summary>
        /// Like the guid, optresult is required. Left unassigned it reads as 0, and
        /// optresultSpecified stays false.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int optresult
        {
            get { return _optresult; }
            set { _optresult = value; optresultHasVal = true; }
        }
        public int _optresult; public bool optresultSpecified { get { var x = optresult; return optresultHasVal; } }
    }
    /// <summary>
    /// 【客户端】客户端再次发送消息, 接收临时背包的物品
    /// </summary>
    [ProtoContract]
    [Message(50)]
    public class CG_ReceiveTmpItem_Ask
    {


        /// <summary>
        /// 物品ID
        /// </summary>
        private bool ItemGuidHasVal;
        /// <summary>
        /// The item is identified twice, by a long guid at tag 1 and an int ItemId at tag 2. Both
        /// are required, and nothing here checks that they refer to the same item.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public long _ItemGuid; public bool ItemGuidSpecified { get { var x = ItemGuid; return ItemGuidHasVal; } }

        /// <summary>
        /// 物品ID
        /// </summary>
        private bool ItemIdHasVal;
        /// <summary>
        /// ItemId is an int while ItemGuid is a long. Swapping their tag numbers on one side would
        /// make the other side read them under the wrong member.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public int _ItemId; public bool ItemIdSpecified { get { var x = ItemId; return ItemIdHasVal; } }
    }
    /// <summary>
    /// A request with no members encodes to zero bytes. Its whole meaning is carried by Message
    /// number 51, unlike message 50, which names one specific item.
    /// </summary>
    [ProtoContract]
    [Message(51)]
    public class CG_OnceReceiveTmpItem_Ask
    {
    }
    /// <summary>
    /// 【客户端】服务器通知客户端，临时背包里有新物品, 客户端把临时背包里的物品显示出来即可
    /// </summary>
    [ProtoContract]
    [Message(52)]
    public class GC_AddTmpItem
    {
        /// <summary>
        /// The temporary-bag additions are split by item type. WELTATROComItem entries go in tag 1
        /// and WELTATROEquipItem entries in tag 2, and either list may arrive empty.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROComItem> ComTmpBagItemList = new List<WELTATROComItem>();
        [ProtoMember(2)]
        public List<WELTATROEquipItem> EquipTmpBagItemList = new List<WELTATROEquipItem>();

        /// <summary>
        /// 是否不需要弹提示
        /// </summary>
        private bool IsNoTipHasVal;
        /// <summary>
        /// IsNoTip is optional. When it is absent the getter returns false, the same value as an
        /// explicit false, so only IsNoTipSpecified tells the two cases apart.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public bool IsNoTip
        {
            get { return _IsNoTip; }
            set { _IsNoTip = value; IsNoTipHasVal = true; }
        }
        public bool _IsNoTip; public bool IsNoTipSpecified { get { var x = IsNoTip; return IsNoTipHasVal; } }
    }

    /// <summary>
    /// 【客户端】服务器通知客户端，临时背包里移除物品(领取操作那边)
    /// </summary>
    [ProtoContract]
    [Message(53)]
    public class GC_DeleteTmpItem
    {


        /// <summary>
        /// 物品ID
        /// </summary>
        private bool ItemGuidHasVal;
        /// <summary>
        /// Tags 1 and 2 hold the same long guid and int id, in the same order, as
        /// CG_ReceiveTmpItem_Ask. A guid and id taken from the request can therefore be copied
        /// straight into this notice.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public long _ItemGuid; public bool ItemGuidSpecified { get { var x = ItemGuid; return ItemGuidHasVal; } }

        /// <summary>
        /// 物品ID
        /// </summary>
        private bool ItemIdHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public int _ItemId; public bool ItemIdSpecified { get { var x = ItemId; return ItemIdHasVal; } }
    }
    /// <summary>
    /// 【客户端】服务器通知玩家物品列表
    /// </summary>
    [ProtoContract]
    [Message(54)]
    public class GC_ItemList
    {
        /// <summary>
        /// Fields 1 to 9 split the full inventory snapshot by container: bag, equipped, temporary
        /// bag, warehouse and the two WELTATROEquipFavUnit lists. The tag numbers are the wire contract
        /// and must match the other end.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROComItem> m_lstComItemInBag = new List<WELTATROComItem>();
        /// <summary>
        /// The bag is split by item type, with common items at tag 1 and equipment at tag 2. The
        /// same split repeats for the temporary bag (tags 4 and 5) and the warehouse (tags 6 and
        /// 7), while the equipped slot list at tag 3 holds only equipment.
        /// </summary>
        [ProtoMember(2)]
        public List<WELTATROEquipItem> m_lstEquipItemInBag = new List<WELTATROEquipItem>();
        [ProtoMember(3)]
        public List<WELTATROEquipItem> m_lstEquipItemEquiped = new List<WELTATROEquipItem>();
        [ProtoMember(4)]
        public List<WELTATROComItem> m_lstComItemInTmpBag = new List<WELTATROComItem>();
        [ProtoMember(5)]
        public List<WELTATROEquipItem> m_lstEquipItemInTmpBag = new List<WELTATROEquipItem>();
        [ProtoMember(6)]
        public List<WELTATROComItem> m_lstWarehouseComItem = new List<WELTATROComItem>();
        [ProtoMember(7)]
        public List<WELTATROEquipItem> m_lstWarehouseEquip = new List<WELTATROEquipItem>();
        /// <summary>
        /// Tags 8 and 9 have the same element type. A side that mixes up the two numbers still
        /// decodes without error and simply fills the wrong list.
        /// </summary>
        [ProtoMember(8)]
        public List<WELTATROEquipFavUnit> m_lstEquipItemFaved = new List<WELTATROEquipFavUnit>();
        [ProtoMember(9)]
        public List<WELTATROEquipFavUnit> m_lstEquipItemWithIndex = new List<WELTATROEquipFavUnit>();
    }

    /// <summary>
    /// Message 55 pairs a list of WELTATROEquipExAttr entries with the equipment guid they belong to.
    /// </summary>
    [ProtoContract]
    [Message(55)]
    public class GC_EquipSopList
    {
        /// <summary>
        /// The attribute list at tag 1 carries no guid of its own. The guid at tag 2 is what ties
        /// all of its entries to one piece of equipment.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROEquipExAttr> EquipExAttrSopList = new List<WELTATROEquipExAttr>();

        /// <summary>
        /// 装备guid
        /// </summary>
        private bool EquipGuidIdHasVal;
        [ProtoMember(2, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }
        public long _EquipGuidId; public bool EquipGuidIdSpecified { get { var x = EquipGuidId; return EquipGuidIdHasVal; } }
    }


    /// <summary>
    /// Drop announcement at Message 56. Its backing fields are declared before their properties,
    /// which does not affect the encoding, since the ProtoMember attributes stay on the properties.
    /// </summary>
    [ProtoContract]
    [Message(56)]
    public class GC_DROPITEM_INFO
    {
        private bool objIdHasVal;
        public int _objId;
        [ProtoMember(1, IsRequired = true)]
        public int objId
        {
            get { return _objId; }
            set { _objId = value; objIdHasVal = true; }
        }
        public bool objIdSpecified { get { var x = objId; return objIdHasVal; } }
        /// <summary>
        /// ownerGuid and dropItemIds are independent repeated fields. Nothing here ties their
        /// lengths or positions to each other.
        /// </summary>
        [ProtoMember(2)]
        public List<long> ownerGuid = new List<long>();
        [ProtoMember(3)]
        public List<int> dropItemIds = new List<int>();
        private bool pos_xHasVal;
        public float _pos_x;
        /// <summary>
        /// pos_x and pos_z give a position on two axes only, and no height member is sent. As
        /// protobuf floats, each is written as a fixed 4-byte value, so sending 0 still costs the
        /// same space as any other value.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public float pos_x
        {
            get { return _pos_x; }
            set { _pos_x = value; pos_xHasVal = true; }
        }
        public bool pos_xSpecified { get { var x = pos_x; return pos_xHasVal; } }
        private bool pos_zHasVal;
        public float _pos_z;
        [ProtoMember(5, IsRequired = true)]
        public float pos_z
        {
            get { return _pos_z; }
            set { _pos_z = value; pos_zHasVal = true; }
        }
        public bool pos_zSpecified { get { var x = pos_z; return pos_zHasVal; } }
        private bool LeftTimeHasVal;
        public int _LeftTime;
        /// <summary>
        /// LeftTime is a required int whose unit is not stated in this message.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int LeftTime
        {
            get { return _LeftTime; }
            set { _LeftTime = value; LeftTimeHasVal = true; }
        }
        public bool LeftTimeSpecified { get { var x = LeftTime; return LeftTimeHasVal; } }
        private bool MonObjIdHasVal;
        public int _MonObjId;
        /// <summary>
        /// MonObjId is a separate required int from objId at tag 1, so the drop and the object at
        /// tag 7 are carried as two different ids.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int MonObjId
        {
            get { return _MonObjId; }
            set { _MonObjId = value; MonObjIdHasVal = true; }
        }
        public bool MonObjIdSpecified { get { var x = MonObjId; return MonObjIdHasVal; } }

        /// <summary>
        /// 是否需要播放掉落动画
        /// </summary>
        private bool IsNeedPlayAnimHasVal;
        public bool _IsNeedPlayAnim;
        /// <summary>
        /// IsNeedPlayAnim is the only optional member here. A message without it reads as false,
        /// with IsNeedPlayAnimSpecified also false.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public bool IsNeedPlayAnim
        {
            get { return _IsNeedPlayAnim; }
            set { _IsNeedPlayAnim = value; IsNeedPlayAnimHasVal = true; }
        }
        public bool IsNeedPlayAnimSpecified { get { var x = IsNeedPlayAnim; return IsNeedPlayAnimHasVal; } }
    }

    /// <summary>
    /// 更新掉落物
    /// </summary>
    [ProtoContract]
    [Message(57)]
    public class GC_UpdateDropItem
    {
        private bool objIdHasVal;
        public int _objId;
        [ProtoMember(1, IsRequired = true)]
        public int objId
        {
            get { return _objId; }
            set { _objId = value; objIdHasVal = true; }
        }
        public bool objIdSpecified { get { var x = objId; return objIdHasVal; } }
        /// <summary>
        /// ownerList replaces the whole owner set rather than patching it. Sending it empty writes
        /// nothing, which the receiver cannot tell apart from an empty owner list.
        /// </summary>
        [ProtoMember(2)]
        public List<long> ownerList = new List<long>();
        /// <summary>
        /// delIndexs holds int positions rather than item ids, so both sides have to index the
        /// drop's item list in the same way.
        /// </summary>
        [ProtoMember(3)]
        public List<int> delIndexs = new List<int>();
        private bool pickupGuidHasVal;
        public long _pickupGuid;
        /// <summary>
        /// pickupGuid is optional. When it is not sent the getter returns 0, and
        /// pickupGuidSpecified is the way to detect that case.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public long pickupGuid
        {
            get { return _pickupGuid; }
            set { _pickupGuid = value; pickupGuidHasVal = true; }
        }
        public bool pickupGuidSpecified { get { var x = pickupGuid; return pickupGuidHasVal; } }
    }

    /// <summary>
    /// 拾取掉落物
    /// </summary>
    [ProtoContract]
    [Message(58)]
    public class CG_ASK_PICKUP_ITEM
    {
        private bool objIdHasVal;
        public int _objId;
        [ProtoMember(1, IsRequired = true)]
        public int objId
        {
            get { return _objId; }
            set { _objId = value; objIdHasVal = true; }
        }
        public bool objIdSpecified { get { var x = objId; return objIdHasVal; } }
        private bool indexHasVal;
        public int _index;
        /// <summary>
        /// index and pickupAll are both required, so an index is sent even when pickupAll is true.
        /// What the receiver does with it in that case is not decided here.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int index
        {
            get { return _index; }
            set { _index = value; indexHasVal = true; }
        }
        public bool indexSpecified { get { var x = index; return indexHasVal; } }
        private bool pickupAllHasVal;
        public bool _pickupAll;
        [ProtoMember(3, IsRequired = true)]
        public bool pickupAll
        {
            get { return _pickupAll; }
            set { _pickupAll = value; pickupAllHasVal = true; }
        }
        public bool pickupAllSpecified { get { var x = pickupAll; return pickupAllHasVal; } }
    }

    /// <summary>
    /// 【客户端】服务器通知客户端，背包里有新物品
    /// </summary>
    [ProtoContract]
    [Message(59)]
    public class GC_Add_ITEM
    {
        [ProtoMember(1)]
        public List<WELTATROComItem> m_lstComItem = new List<WELTATROComItem>();
        [ProtoMember(2)]
        public List<WELTATROEquipItem> m_lstEquip = new List<WELTATROEquipItem>();

        /// <summary>
        /// 是否不需要弹提示
        /// </summary>
        private bool IsNoTipHasVal;
        /// <summary>
        /// This member has the same tag, type and optional rule as IsNoTip in GC_AddTmpItem, so the
        /// same Specified check applies.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public bool IsNoTip
        {
            get { return _IsNoTip; }
            set { _IsNoTip = value; IsNoTipHasVal = true; }
        }
        public bool _IsNoTip; public bool IsNoTipSpecified { get { var x = IsNoTip; return IsNoTipHasVal; } }
    }

    /// <summary>
    /// 【客户端】服务器通知客户端，玩家装备列表
    /// </summary>
    [ProtoContract]
    [Message(60)]
    public class GC_Equiped_Equip
    {
        /// <summary>
        /// The equipped list as a standalone message, using the same WELTATROEquipItem type as field 3
        /// of GC_ItemList.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROEquipItem> m_lstEquip = new List<WELTATROEquipItem>();
    }
    /// <summary>
    /// Message 61 names the item by its long guid and gives a count, both required. Tag 2 is an
    /// int, so a count above int.MaxValue cannot be expressed.
    /// </summary>
    [ProtoContract]
    [Message(61)]
    public class GC_Delet_ITEM
    {


        /// <summary>
        /// 物品GUID
        /// </summary>
        private bool m_nItemGuidHasVal;
        [ProtoMember(1, IsRequired = true)]
        public long m_nItemGuid
        {
            get { return _m_nItemGuid; }
            set { _m_nItemGuid = value; m_nItemGuidHasVal = true; }
        }
        public long _m_nItemGuid; public bool m_nItemGuidSpecified { get { var x = m_nItemGuid; return m_nItemGuidHasVal; } }

        /// <summary>
        /// 物品数量
        /// </summary>
        private bool m_nItemCountHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int m_nItemCount
        {
            get { return _m_nItemCount; }
            set { _m_nItemCount = value; m_nItemCountHasVal = true; }
        }
        public int _m_nItemCount; public bool m_nItemCountSpecified { get { var x = m_nItemCount; return m_nItemCountHasVal; } }
    }
    /// <summary>
    /// Capacity request at Message 62. add_count is required and is not checked for sign here,
    /// while IsWarehouse is optional, so a request without it reads as false.
    /// </summary>
    [ProtoContract]
    [Message(62)]
    public class CG_Add_BackPack_Capacity
    {


        /// <summary>
        /// 新增数量
        /// </summary>
        private bool add_countHasVal;
        [ProtoMember(1, IsRequired = true)]
        public int add_count
        {
            get { return _add_count; }
            set { _add_count = value; add_countHasVal = true; }
        }
        public int _add_count; public bool add_countSpecified { get { var x = add_count; return add_countHasVal; } }
        /// <summary>
        /// 是否是仓库
        /// </summary>
        private bool IsWarehouseHasVal;
        [ProtoMember(2, IsRequired = false)]
        public bool IsWarehouse
        {
            get { return _IsWarehouse; }
            set { _IsWarehouse = value; IsWarehouseHasVal = true; }
        }
        public bool _IsWarehouse; public bool IsWarehouseSpecified { get { var x = IsWarehouse; return IsWarehouseHasVal; } }
    }
    /// <summary>
    /// Both members are optional, so a reply may fill only one of them. Readers need the Specified
    /// flags, because an unset count reads as 0, which looks like a real size.
    /// </summary>
    [ProtoContract]
    [Message(63)]
    public class GC_Add_BackPack_Capacity_Ret
    {


        /// <summary>
        /// 开启后的格子数量
        /// </summary>
        private bool YBUnlockedHasVal;
        /// <summary>
        /// YBUnlocked and WarehouseSizeUnlocked hold totals after unlocking rather than the added
        /// amount, which is the add_count in the request.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int YBUnlocked
        {
            get { return _YBUnlocked; }
            set { _YBUnlocked = value; YBUnlockedHasVal = true; }
        }
        public int _YBUnlocked; public bool YBUnlockedSpecified { get { var x = YBUnlocked; return YBUnlockedHasVal; } }

        /// <summary>
        /// 开启后的仓库格子数量
        /// </summary>
        private bool WarehouseSizeUnlockedHasVal;
        [ProtoMember(2, IsRequired = false)]
        public int WarehouseSizeUnlocked
        {
            get { return _WarehouseSizeUnlocked; }
            set { _WarehouseSizeUnlocked = value; WarehouseSizeUnlockedHasVal = true; }
        }
        public int _WarehouseSizeUnlocked; public bool WarehouseSizeUnlockedSpecified { get { var x = WarehouseSizeUnlocked; return WarehouseSizeUnlockedHasVal; } }
    }
    /// <summary>
    /// 【服务器】客户端询问自己是否可以切换场景
    /// </summary>
    [ProtoContract]
    [Message(64)]
    public class CG_REQ_CHANGE_SCENE
    {


        /// <summary>
        /// 切换类型1.传送门2.传送（根据捏脸编辑器中的出生数据寻找默认传送点(出生点)）
        /// </summary>
        private bool ctypeHasVal;
        /// <summary>
        /// ctype is a bare int with no enum or range check. The values 1 and 2 listed in its
        /// summary are a convention between the two sides only.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int ctype
        {
            get { return _ctype; }
            set { _ctype = value; ctypeHasVal = true; }
        }
        public int _ctype; public bool ctypeSpecified { get { var x = ctype; return ctypeHasVal; } }

        /// <summary>
        /// 瞬移目标点ID（切换类型是1时候使用  从PointTeleportCfg传送点表中ID）
        /// </summary>
        private bool teleportidHasVal;
        /// <summary>
        /// teleportid is declared required, so it is part of every request, including ones whose
        /// ctype does not use a teleport point.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int teleportid
        {
            get { return _teleportid; }
            set { _teleportid = value; teleportidHasVal = true; }
        }
        public int _teleportid; public bool teleportidSpecified { get { var x = teleportid; return teleportidHasVal; } }

        /// <summary>
        /// 要切到的场景的类名ID
        /// </summary>
        private bool sceneclassidHasVal;
        /// <summary>
        /// The scene is identified by two required ints, a class id at tag 3 and an instance id at
        /// tag 4. Both travel together with each request.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int sceneclassid
        {
            get { return _sceneclassid; }
            set { _sceneclassid = value; sceneclassidHasVal = true; }
        }
        public int _sceneclassid; public bool sceneclassidSpecified { get { var x = sceneclassid; return sceneclassidHasVal; } }

        /// <summary>
        /// 要切到的场景的场景实例ID
        /// </summary>
        private bool sceneinstidHasVal;
        [ProtoMember(4, IsRequired = true)]
        public int sceneinstid
        {
            get { return _sceneinstid; }
            set { _sceneinstid = value; sceneinstidHasVal = true; }
        }
        public int _sceneinstid; public bool sceneinstidSpecified { get { var x = sceneinstid; return sceneinstidHasVal; } }

        /// <summary>
        /// 仅在场景内部瞬移时候有效 格式为80.00023f
        /// </summary>
        private bool posXHasVal;
        /// <summary>
        /// posX and posZ are required floats, so they are written even when the summaries say they
        /// do not apply. A float keeps about seven significant digits, so a value such as 80.00023
        /// is close to the limit of what it can hold exactly.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public float posX
        {
            get { return _posX; }
            set { _posX = value; posXHasVal = true; }
        }
        public float _posX; public bool posXSpecified { get { var x = posX; return posXHasVal; } }

        /// <summary>
        /// 仅在场景内部瞬移（切换类型为1）时候有效 格式为80.00023f
        /// </summary>
        private bool posZHasVal;
        [ProtoMember(6, IsRequired = true)]
        public float posZ
        {
            get { return _posZ; }
            set { _posZ = value; posZHasVal = true; }
        }
        public float _posZ; public bool posZSpecified { get { var x = posZ; return posZHasVal; } }
    }
}
