/*
 * Defines protobuf-net message contracts, each class tagged with a MessageAttribute number from
 * 368 to 392 and a ProtoContract, so a serializer can turn it into bytes and back by ProtoMember
 * tag. Every scalar member uses one shape: a private HasVal flag, a public backing field, and a
 * property whose setter stores the value and raises the flag. A matching Specified property
 * reports that flag, and for string and class-typed members it also requires a non-null value, so
 * a member set to 0 or false can be told apart from one never assigned. Repeated members are
 * public List fields created empty. Instances share no state, and the only ordering rule is that a
 * property must be set before its Specified reads true.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    //【0x170	368】 
    [MessageAttribute(368)]
    [ProtoContract]
    public class CG_AutoSearchChangeScene
    {
        /// <summary>
        /// Starts false on every new instance. Because ProtoMember sits on the property rather than
        /// on this field, a deserializer filling tag 1 goes through the setter and raises this flag
        /// as well.
        /// </summary>
        private bool ChangeTypeHasVal = false;
        /// <summary>
        /// Public backing field: writing it directly skips the setter, so ChangeTypeSpecified stays
        /// false even though the value changed.
        /// </summary>
        public int _ChangeType = default(int);

        /// <summary>
        /// Tag 1 is this member's identity on the wire; renumbering it breaks exchange with any
        /// peer still using the current numbers. IsRequired = true makes protobuf-net write the
        /// value even when it equals 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int ChangeType
        {
            get { return _ChangeType; }
            // Any assignment raises the flag, including 0: after ChangeType = 0,
            // ChangeTypeSpecified reads true although the value equals the default.
            set { _ChangeType = value; ChangeTypeHasVal = true; }
        }

        public bool ChangeTypeSpecified
        {
            get
            {
                // For a value-type member the result is exactly the flag; reading the property
                // into value does not change it.
                var value = ChangeType; return ChangeTypeHasVal && true;
            }
        }

        private bool ChangeBindIdHasVal = false;
        /// <summary>
        /// Same flag-and-field pairing as ChangeType; direct writes here leave
        /// ChangeBindIdSpecified false.
        /// </summary>
        public int _ChangeBindId = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int ChangeBindId
        {
            get { return _ChangeBindId; }
            // Setting the property is the only path that marks ChangeBindId as present.
            set { _ChangeBindId = value; ChangeBindIdHasVal = true; }
        }

        public bool ChangeBindIdSpecified
        {
            get
            {
                // True once the setter has run at least once, whatever the stored number.
                var value = ChangeBindId; return ChangeBindIdHasVal && true;
            }
        }

        private bool SceneIdHasVal = false;
        public int _SceneId = default(int);

        [ProtoMember(3, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            // Assigning SceneId raises SceneIdHasVal; nothing in this class ever lowers it again.
            set { _SceneId = value; SceneIdHasVal = true; }
        }

        public bool SceneIdSpecified
        {
            get
            {
                var value = SceneId; return SceneIdHasVal && true;
            }
        }

        /// <summary>
        /// For a bool member the flag is the only way to tell "set to false" from "never set",
        /// since both leave _UseFlyShoe false.
        /// </summary>
        private bool UseFlyShoeHasVal = false;
        public bool _UseFlyShoe = default(bool);

        [ProtoMember(4, IsRequired = true)]
        public bool UseFlyShoe
        {
            get { return _UseFlyShoe; }
            // UseFlyShoe = false still raises UseFlyShoeHasVal, so UseFlyShoeSpecified reads true
            // afterwards.
            set { _UseFlyShoe = value; UseFlyShoeHasVal = true; }
        }

        public bool UseFlyShoeSpecified
        {
            get
            {
                // Depends only on the flag, never on whether the stored bool is true.
                var value = UseFlyShoe; return UseFlyShoeHasVal && true;
            }
        }

        private bool ShoeTypeHasVal = false;
        public int _ShoeType = default(int);

        [ProtoMember(5, IsRequired = true)]
        public int ShoeType
        {
            get { return _ShoeType; }
            // Raises ShoeTypeHasVal; no range is checked, so negative values are stored as given.
            set { _ShoeType = value; ShoeTypeHasVal = true; }
        }

        public bool ShoeTypeSpecified
        {
            get
            {
                var value = ShoeType; return ShoeTypeHasVal && true;
            }
        }

        private bool InstIdHasVal = false;
        /// <summary>
        /// Backing field for tag 6, the last member of this message.
        /// </summary>
        public int _InstId = default(int);

        [ProtoMember(6, IsRequired = true)]
        public int InstId
        {
            get { return _InstId; }
            // Setter path used both by callers and, through the ProtoMember on the property, by
            // deserialization.
            set { _InstId = value; InstIdHasVal = true; }
        }

        public bool InstIdSpecified
        {
            get
            {
                // Returns the flag alone; an InstId of 0 assigned through the property reports as
                // specified.
                var value = InstId; return InstIdHasVal && true;
            }
        }

    }

    //【0x170	369】 
    [MessageAttribute(369)]
    [ProtoContract]
    public class CG_SendItemToFriend
    {
        /// <summary>
        /// Flag for tag 1 of this message; false until the Type setter runs.
        /// </summary>
        private bool TypeHasVal = false;
        public int _Type = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get
            {
                var value = Type; return TypeHasVal && true;
            }
        }

        private bool RecGuidHasVal = false;
        /// <summary>
        /// A long field: assigned through RecGuid, it carries the full 64-bit value with no
        /// narrowing.
        /// </summary>
        public long _RecGuid = default(long);

        [ProtoMember(2, IsRequired = true)]
        public long RecGuid
        {
            get { return _RecGuid; }
            // Marks RecGuid as present even when the value assigned is 0.
            set { _RecGuid = value; RecGuidHasVal = true; }
        }

        public bool RecGuidSpecified
        {
            get
            {
                // Same rule as the other value-type members: the flag alone decides the result.
                var value = RecGuid; return RecGuidHasVal && true;
            }
        }

        /// <summary>
        /// Repeated member with tag 3, created empty so callers can Add without a null check; an
        /// empty list contributes no entries on the wire.
        /// </summary>
        [ProtoMember(3)]
        public List<int> ItemIdList = new List<int>();
        /// <summary>
        /// Nothing in this class keeps ItemCountList the same length as ItemIdList, so any index
        /// matching between them is left to the code that fills and reads them.
        /// </summary>
        [ProtoMember(4)]
        public List<int> ItemCountList = new List<int>();
        /// <summary>
        /// Flag for the optional string member; unlike the int members, its Specified also checks
        /// the value.
        /// </summary>
        private bool MessageHasVal = false;
        public string _Message = default(string);

        /// <summary>
        /// IsRequired = false, unlike tags 1 and 2 of this message.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public string Message
        {
            get { return _Message; }
            // Assigning null still raises MessageHasVal; MessageSpecified then filters the null
            // out.
            set { _Message = value; MessageHasVal = true; }
        }

        public bool MessageSpecified
        {
            get
            {
                // True only when the setter has run and the string is non-null: Message = null
                // gives false, any non-null string gives true.
                var value = Message; return MessageHasVal && (value != null);
            }
        }

    }

    //【0x170	370】 
    [MessageAttribute(370)]
    [ProtoContract]
    public class GC_SyncFriendSendItemRecord
    {
        private bool RecordHasVal = false;
        /// <summary>
        /// Holds a reference to a WELTATROFriendSendItemRecord; the setter stores the reference it
        /// is given.
        /// </summary>
        public WELTATROFriendSendItemRecord _Record = default(WELTATROFriendSendItemRecord);

        [ProtoMember(1, IsRequired = true)]
        public WELTATROFriendSendItemRecord Record
        {
            get { return _Record; }
            // Raises RecordHasVal even when the assigned record is null.
            set { _Record = value; RecordHasVal = true; }
        }

        public bool RecordSpecified
        {
            get
            {
                // Requires both the flag and a non-null record, so a message whose Record was set
                // to null reports it as not specified.
                var value = Record; return RecordHasVal && (value != null);
            }
        }

    }

    //【0x170	371】跳到某个area
    [MessageAttribute(371)]
    [ProtoContract]
    public class CG_TransPoint
    {
        private bool TransPointIdHasVal = false;
        /// <summary>
        /// Backing field for this message's only member; setting it directly leaves
        /// TransPointIdSpecified false.
        /// </summary>
        public int _TransPointId = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int TransPointId
        {
            get { return _TransPointId; }
            // The setter is the single place that marks TransPointId as present.
            set { _TransPointId = value; TransPointIdHasVal = true; }
        }

        public bool TransPointIdSpecified
        {
            get
            {
                // Flag only; a TransPointId of 0 set through the property counts as specified.
                var value = TransPointId; return TransPointIdHasVal && true;
            }
        }

    }

    //【0x170	372】
    /// <summary>
    /// 同步寄售时间数据
    /// </summary>
    [MessageAttribute(372)]
    [ProtoContract]
    public class GC_SyncAuctionCheckTimeData
    {
        /// <summary>
        /// First of ten members in this message, all tagged 1 to 10 and all marked IsRequired =
        /// true.
        /// </summary>
        private bool TaxRateHasVal = false;
        public int _TaxRate = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int TaxRate
        {
            get { return _TaxRate; }
            // No range check: any int, including negative values, is stored and marked present.
            set { _TaxRate = value; TaxRateHasVal = true; }
        }

        public bool TaxRateSpecified
        {
            get
            {
                var value = TaxRate; return TaxRateHasVal && true;
            }
        }

        private bool CommonItemSaveDayHasVal = false;
        /// <summary>
        /// Typed long, unlike the eight int members of this message, so it can carry values beyond
        /// the int range.
        /// </summary>
        public long _CommonItemSaveDay = default(long);

        [ProtoMember(2, IsRequired = true)]
        public long CommonItemSaveDay
        {
            get { return _CommonItemSaveDay; }
            // Raises CommonItemSaveDayHasVal for any assigned value, 0 included.
            set { _CommonItemSaveDay = value; CommonItemSaveDayHasVal = true; }
        }

        public bool CommonItemSaveDaySpecified
        {
            get
            {
                var value = CommonItemSaveDay; return CommonItemSaveDayHasVal && true;
            }
        }

        private bool RareItemSaveDayHasVal = false;
        /// <summary>
        /// Second long member, paired in type with CommonItemSaveDay at tag 2.
        /// </summary>
        public long _RareItemSaveDay = default(long);

        [ProtoMember(3, IsRequired = true)]
        public long RareItemSaveDay
        {
            get { return _RareItemSaveDay; }
            // Same setter rule: storing the value and raising the flag happen together.
            set { _RareItemSaveDay = value; RareItemSaveDayHasVal = true; }
        }

        public bool RareItemSaveDaySpecified
        {
            get
            {
                var value = RareItemSaveDay; return RareItemSaveDayHasVal && true;
            }
        }

        private bool ItemNoticeTimeHasVal = false;
        /// <summary>
        /// Int member at tag 4; the flag stays false until ItemNoticeTime is assigned through the
        /// property.
        /// </summary>
        public int _ItemNoticeTime = default(int);

        [ProtoMember(4, IsRequired = true)]
        public int ItemNoticeTime
        {
            get { return _ItemNoticeTime; }
            // Each of the ten setters in this message touches only its own field and flag; no
            // member depends on another.
            set { _ItemNoticeTime = value; ItemNoticeTimeHasVal = true; }
        }

        public bool ItemNoticeTimeSpecified
        {
            get
            {
                var value = ItemNoticeTime; return ItemNoticeTimeHasVal && true;
            }
        }

        private bool ItemReviewTimeHasVal = false;
        /// <summary>
        /// Backing field for tag 5.
        /// </summary>
        public int _ItemReviewTime = default(int);

        [ProtoMember(5, IsRequired = true)]
        public int ItemReviewTime
        {
            get { return _ItemReviewTime; }
            set { _ItemReviewTime = value; ItemReviewTimeHasVal = true; }
        }

        public bool ItemReviewTimeSpecified
        {
            get
            {
                var value = ItemReviewTime; return ItemReviewTimeHasVal && true;
            }
        }

        private bool TimeItemSaveCheckHasVal = false;
        /// <summary>
        /// Backing field for tag 6; direct writes skip the flag.
        /// </summary>
        public int _TimeItemSaveCheck = default(int);

        [ProtoMember(6, IsRequired = true)]
        public int TimeItemSaveCheck
        {
            get { return _TimeItemSaveCheck; }
            set { _TimeItemSaveCheck = value; TimeItemSaveCheckHasVal = true; }
        }

        public bool TimeItemSaveCheckSpecified
        {
            get
            {
                var value = TimeItemSaveCheck; return TimeItemSaveCheckHasVal && true;
            }
        }

        private bool TimeNoticeCheckHasVal = false;
        /// <summary>
        /// Backing field for tag 7.
        /// </summary>
        public int _TimeNoticeCheck = default(int);

        [ProtoMember(7, IsRequired = true)]
        public int TimeNoticeCheck
        {
            get { return _TimeNoticeCheck; }
            set { _TimeNoticeCheck = value; TimeNoticeCheckHasVal = true; }
        }

        public bool TimeNoticeCheckSpecified
        {
            get
            {
                var value = TimeNoticeCheck; return TimeNoticeCheckHasVal && true;
            }
        }

        private bool TimeReviewCheckHasVal = false;
        /// <summary>
        /// Backing field for tag 8.
        /// </summary>
        public int _TimeReviewCheck = default(int);

        [ProtoMember(8, IsRequired = true)]
        public int TimeReviewCheck
        {
            get { return _TimeReviewCheck; }
            set { _TimeReviewCheck = value; TimeReviewCheckHasVal = true; }
        }

        public bool TimeReviewCheckSpecified
        {
            get
            {
                var value = TimeReviewCheck; return TimeReviewCheckHasVal && true;
            }
        }

        private bool DealCdConItemHasVal = false;
        /// <summary>
        /// Backing field for tag 9.
        /// </summary>
        public int _DealCdConItem = default(int);

        [ProtoMember(9, IsRequired = true)]
        public int DealCdConItem
        {
            get { return _DealCdConItem; }
            set { _DealCdConItem = value; DealCdConItemHasVal = true; }
        }

        public bool DealCdConItemSpecified
        {
            get
            {
                var value = DealCdConItem; return DealCdConItemHasVal && true;
            }
        }

        private bool DealCdRareItemHasVal = false;
        /// <summary>
        /// Backing field for tag 10, the last member of this message.
        /// </summary>
        public int _DealCdRareItem = default(int);

        [ProtoMember(10, IsRequired = true)]
        public int DealCdRareItem
        {
            get { return _DealCdRareItem; }
            // Any assignment, 0 included, makes DealCdRareItemSpecified true.
            set { _DealCdRareItem = value; DealCdRareItemHasVal = true; }
        }

        public bool DealCdRareItemSpecified
        {
            get
            {
                var value = DealCdRareItem; return DealCdRareItemHasVal && true;
            }
        }

    }

    //【0x170	373】
    /// <summary>
    /// 拿摊位拍卖物品
    /// 
    /// </summary>
    [MessageAttribute(373)]
    [ProtoContract]
    public class CG_AuctionStall_Ask
    {

        /// <summary>
        /// With no members, an instance serializes to an empty payload, so the MessageAttribute
        /// number alone carries the request.
        /// </summary>
        public CG_AuctionStall_Ask()
        {
        }

    }

    //【0x170	374】
    /// <summary>
    /// 拿摊位成交记录
    /// 
    /// </summary>
    [MessageAttribute(374)]
    [ProtoContract]
    public class CG_AuctionDealRecord_Ask
    {

        /// <summary>
        /// No members, so the serialized body is empty and the message number alone identifies the
        /// request.
        /// </summary>
        public CG_AuctionDealRecord_Ask()
        {
        }

    }

    //【0x170	375】
    [MessageAttribute(375)]
    [ProtoContract]
    public class GC_AuctionStall_Ret
    {
        /// <summary>
        /// Repeated message-typed member at tag 1, created empty; items are written in list order.
        /// </summary>
        [ProtoMember(1)]
        public List<global::Garrevex.WELTATROAuctionItem> AuctionList = new List<global::Garrevex.WELTATROAuctionItem>();
        private bool ReviewCountHasVal = false;
        /// <summary>
        /// Unlike AuctionList, this count has a flag, so a reply can mark 0 as sent on purpose.
        /// </summary>
        public int _ReviewCount = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int ReviewCount
        {
            get { return _ReviewCount; }
            // Raises ReviewCountHasVal whenever the property is assigned.
            set { _ReviewCount = value; ReviewCountHasVal = true; }
        }

        public bool ReviewCountSpecified
        {
            get
            {
                // Flag only; ReviewCount is a value type, so no null check applies.
                var value = ReviewCount; return ReviewCountHasVal && true;
            }
        }

    }

    //【0x170	376】
    [MessageAttribute(376)]
    [ProtoContract]
    public class GC_AuctionDealRecord_Ret
    {
        /// <summary>
        /// The sole member of this message; an empty list serializes to no bytes at all.
        /// </summary>
        [ProtoMember(1)]
        public List<global::Garrevex.WELTATROAuctionDealRecord> DealRecord = new List<global::Garrevex.WELTATROAuctionDealRecord>();

    }

    //【0x170	377】上架
    [MessageAttribute(377)]
    [ProtoContract]
    public class CG_StallOn
    {
        private bool ItemGuidHasVal = false;
        /// <summary>
        /// Long backing field for the item GUID at tag 1.
        /// </summary>
        public long _ItemGuid = default(long);

        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            // Marks ItemGuid as present; a GUID of 0 assigned here still counts as specified.
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }

        public bool ItemGuidSpecified
        {
            get
            {
                var value = ItemGuid; return ItemGuidHasVal && true;
            }
        }

        private bool CountHasVal = false;
        /// <summary>
        /// No check here keeps Count positive; any int is stored as given.
        /// </summary>
        public int _Count = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; CountHasVal = true; }
        }

        public bool CountSpecified
        {
            get
            {
                var value = Count; return CountHasVal && true;
            }
        }

        private bool PriceHasVal = false;
        /// <summary>
        /// Int price; the message itself places no bound on it.
        /// </summary>
        public int _Price = default(int);

        [ProtoMember(3, IsRequired = true)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; PriceHasVal = true; }
        }

        public bool PriceSpecified
        {
            get
            {
                var value = Price; return PriceHasVal && true;
            }
        }

        private bool TypeHasVal = false;
        /// <summary>
        /// Backing field for tag 4; its meaning is not fixed by this class.
        /// </summary>
        public int _Type = default(int);

        [ProtoMember(4, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get
            {
                var value = Type; return TypeHasVal && true;
            }
        }

        private bool PasswordHasVal = false;
        /// <summary>
        /// Optional string member at tag 5, the only reference-typed member of this message.
        /// </summary>
        public string _Password = default(string);

        [ProtoMember(5, IsRequired = false)]
        public string Password
        {
            get { return _Password; }
            // Assigning null raises PasswordHasVal; PasswordSpecified then reports false.
            set { _Password = value; PasswordHasVal = true; }
        }

        public bool PasswordSpecified
        {
            get
            {
                // True only for a non-null password set through the property.
                var value = Password; return PasswordHasVal && (value != null);
            }
        }

    }

    //【0x170	378】下架
    [MessageAttribute(378)]
    [ProtoContract]
    public class CG_StallOff
    {
        private bool ItemGuidHasVal = false;
        /// <summary>
        /// Same GUID shape as CG_StallOn, with its own tag numbering starting at 1.
        /// </summary>
        public long _ItemGuid = default(long);

        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            // Raises ItemGuidHasVal on any assignment.
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }

        public bool ItemGuidSpecified
        {
            get
            {
                var value = ItemGuid; return ItemGuidHasVal && true;
            }
        }

        private bool TypeHasVal = false;
        /// <summary>
        /// Backing field for tag 2 of this message.
        /// </summary>
        public int _Type = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get
            {
                // Flag only, as for every value-type member.
                var value = Type; return TypeHasVal && true;
            }
        }

    }

    //【0x170	379】
    [MessageAttribute(379)]
    [ProtoContract]
    public class GC_AuctionCaredItemGuids
    {
        /// <summary>
        /// Repeated long member with no flag; duplicates are kept and written in insertion order.
        /// </summary>
        [ProtoMember(1)]
        public List<long> CaredItemGuids = new List<long>();

    }

    //【0x170	380】
    [MessageAttribute(380)]
    [ProtoContract]
    public class CG_GetAuctionCaredItems_Ask
    {

        /// <summary>
        /// Empty body on the wire; the request is identified by its message number alone.
        /// </summary>
        public CG_GetAuctionCaredItems_Ask()
        {
        }

    }

    //【0x170	381】
    [MessageAttribute(381)]
    [ProtoContract]
    public class GC_GetAuctionCaredItems_Ret
    {
        /// <summary>
        /// Same item list shape as GC_AuctionStall_Ret tag 1, without the extra count.
        /// </summary>
        [ProtoMember(1)]
        public List<global::Garrevex.WELTATROAuctionItem> AuctionList = new List<global::Garrevex.WELTATROAuctionItem>();

    }

    //【0x170	382】
    [MessageAttribute(382)]
    [ProtoContract]
    public class CG_AddCaredAuctionItem
    {
        private bool ItemGuidHasVal = false;
        /// <summary>
        /// Only member of this message; setting it directly leaves ItemGuidSpecified false.
        /// </summary>
        public long _ItemGuid = default(long);

        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            // The setter is the path deserialization also takes, since ProtoMember is on the
            // property.
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }

        public bool ItemGuidSpecified
        {
            get
            {
                var value = ItemGuid; return ItemGuidHasVal && true;
            }
        }

    }

    //【0x170	383】
    [MessageAttribute(383)]
    [ProtoContract]
    public class CG_DelCaredAuctionItem
    {
        private bool ItemGuidHasVal = false;
        /// <summary>
        /// Only member of this message; mirrors CG_AddCaredAuctionItem field by field under a
        /// different message number.
        /// </summary>
        public long _ItemGuid = default(long);

        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            // Raises ItemGuidHasVal for any value, 0 included.
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }

        public bool ItemGuidSpecified
        {
            get
            {
                var value = ItemGuid; return ItemGuidHasVal && true;
            }
        }

    }

    //【0x170	384】
    [MessageAttribute(384)]
    [ProtoContract]
    public class CG_BuyAuctionItem
    {
        private bool ItemGuidHasVal = false;
        /// <summary>
        /// Tag 1 of four members; tags 1 to 3 are required, tag 4 is optional.
        /// </summary>
        public long _ItemGuid = default(long);

        [ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }

        public bool ItemGuidSpecified
        {
            get
            {
                var value = ItemGuid; return ItemGuidHasVal && true;
            }
        }

        private bool CountHasVal = false;
        /// <summary>
        /// Count is stored as given, with no check against stock or zero.
        /// </summary>
        public int _Count = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; CountHasVal = true; }
        }

        public bool CountSpecified
        {
            get
            {
                var value = Count; return CountHasVal && true;
            }
        }

        private bool MoneyTypeHasVal = false;
        /// <summary>
        /// Int at tag 3; its values are not defined by this class.
        /// </summary>
        public int _MoneyType = default(int);

        [ProtoMember(3, IsRequired = true)]
        public int MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; MoneyTypeHasVal = true; }
        }

        public bool MoneyTypeSpecified
        {
            get
            {
                var value = MoneyType; return MoneyTypeHasVal && true;
            }
        }

        private bool PasswordHasVal = false;
        /// <summary>
        /// Optional string at tag 4, handled like CG_StallOn's Password.
        /// </summary>
        public string _Password = default(string);

        [ProtoMember(4, IsRequired = false)]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; PasswordHasVal = true; }
        }

        public bool PasswordSpecified
        {
            get
            {
                // False when Password was never set or was set to null.
                var value = Password; return PasswordHasVal && (value != null);
            }
        }

    }

    //【0x170	385】
    [MessageAttribute(385)]
    [ProtoContract]
    public class CG_SearchAuctionItem_Ask
    {
        private bool ItemIdHasVal = false;
        /// <summary>
        /// First of twelve members: tags 1 to 8 are marked required, tags 9 to 12 are not.
        /// </summary>
        public int _ItemId = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }

        public bool ItemIdSpecified
        {
            get
            {
                var value = ItemId; return ItemIdHasVal && true;
            }
        }

        private bool PageIndexHasVal = false;
        /// <summary>
        /// Page number sent by the caller; no range is enforced here.
        /// </summary>
        public int _PageIndex = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int PageIndex
        {
            get { return _PageIndex; }
            set { _PageIndex = value; PageIndexHasVal = true; }
        }

        public bool PageIndexSpecified
        {
            get
            {
                var value = PageIndex; return PageIndexHasVal && true;
            }
        }

        private bool ChannelHasVal = false;
        public int _Channel = default(int);

        [ProtoMember(3, IsRequired = true)]
        public int Channel
        {
            get { return _Channel; }
            set { _Channel = value; ChannelHasVal = true; }
        }

        public bool ChannelSpecified
        {
            get
            {
                var value = Channel; return ChannelHasVal && true;
            }
        }

        private bool IsInscreasingHasVal = false;
        /// <summary>
        /// Bool member at tag 4: only IsInscreasingHasVal separates an explicit false from an unset
        /// one.
        /// </summary>
        public bool _IsInscreasing = default(bool);

        [ProtoMember(4, IsRequired = true)]
        public bool IsInscreasing
        {
            get { return _IsInscreasing; }
            // Setting false still raises the flag.
            set { _IsInscreasing = value; IsInscreasingHasVal = true; }
        }

        public bool IsInscreasingSpecified
        {
            get
            {
                var value = IsInscreasing; return IsInscreasingHasVal && true;
            }
        }

        private bool MenpaiHasVal = false;
        public int _Menpai = default(int);

        [ProtoMember(5, IsRequired = true)]
        public int Menpai
        {
            get { return _Menpai; }
            set { _Menpai = value; MenpaiHasVal = true; }
        }

        public bool MenpaiSpecified
        {
            get
            {
                var value = Menpai; return MenpaiHasVal && true;
            }
        }

        private bool ComponentHasVal = false;
        public int _Component = default(int);

        [ProtoMember(6, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }

        public bool ComponentSpecified
        {
            get
            {
                var value = Component; return ComponentHasVal && true;
            }
        }

        private bool QualityHasVal = false;
        public int _Quality = default(int);

        [ProtoMember(7, IsRequired = true)]
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; QualityHasVal = true; }
        }

        public bool QualitySpecified
        {
            get
            {
                var value = Quality; return QualityHasVal && true;
            }
        }

        private bool JieLvlHasVal = false;
        public int _JieLvl = default(int);

        [ProtoMember(8, IsRequired = true)]
        public int JieLvl
        {
            get { return _JieLvl; }
            set { _JieLvl = value; JieLvlHasVal = true; }
        }

        public bool JieLvlSpecified
        {
            get
            {
                var value = JieLvl; return JieLvlHasVal && true;
            }
        }

        private bool SearchNameHasVal = false;
        /// <summary>
        /// Optional string at tag 9; its Specified requires a non-null value.
        /// </summary>
        public string _SearchName = default(string);

        [ProtoMember(9, IsRequired = false)]
        public string SearchName
        {
            get { return _SearchName; }
            // Null is accepted and raises SearchNameHasVal, but SearchNameSpecified reads false.
            set { _SearchName = value; SearchNameHasVal = true; }
        }

        public bool SearchNameSpecified
        {
            get
            {
                var value = SearchName; return SearchNameHasVal && (value != null);
            }
        }

        private bool AuctionTypeIDHasVal = false;
        /// <summary>
        /// Int member with IsRequired = false; its Specified still returns the flag alone, unlike
        /// the string member before it.
        /// </summary>
        public int _AuctionTypeID = default(int);

        [ProtoMember(10, IsRequired = false)]
        public int AuctionTypeID
        {
            get { return _AuctionTypeID; }
            // Raises AuctionTypeIDHasVal for any value, 0 included.
            set { _AuctionTypeID = value; AuctionTypeIDHasVal = true; }
        }

        public bool AuctionTypeIDSpecified
        {
            get
            {
                var value = AuctionTypeID; return AuctionTypeIDHasVal && true;
            }
        }

        private bool StartCountHasVal = false;
        /// <summary>
        /// Optional int at tag 11, same pattern as AuctionTypeID.
        /// </summary>
        public int _StartCount = default(int);

        [ProtoMember(11, IsRequired = false)]
        public int StartCount
        {
            get { return _StartCount; }
            set { _StartCount = value; StartCountHasVal = true; }
        }

        public bool StartCountSpecified
        {
            get
            {
                var value = StartCount; return StartCountHasVal && true;
            }
        }

        private bool ItemTypeHasVal = false;
        /// <summary>
        /// Optional int at tag 12, the last member of this message.
        /// </summary>
        public int _ItemType = default(int);

        [ProtoMember(12, IsRequired = false)]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; ItemTypeHasVal = true; }
        }

        public bool ItemTypeSpecified
        {
            get
            {
                // Flag only, as for the other optional int members.
                var value = ItemType; return ItemTypeHasVal && true;
            }
        }

    }

    //【0x170	386】
    [MessageAttribute(386)]
    [ProtoContract]
    public class GC_SearchAuctionItem_Ret
    {
        /// <summary>
        /// Result list at tag 1; created empty so a reply with no matches still has a non-null
        /// list.
        /// </summary>
        [ProtoMember(1)]
        public List<global::Garrevex.WELTATROAuctionItem> AuctionList = new List<global::Garrevex.WELTATROAuctionItem>();
        private bool TotalPageHasVal = false;
        /// <summary>
        /// Page count for the result set; nothing here ties it to AuctionList.Count.
        /// </summary>
        public int _TotalPage = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int TotalPage
        {
            get { return _TotalPage; }
            set { _TotalPage = value; TotalPageHasVal = true; }
        }

        public bool TotalPageSpecified
        {
            get
            {
                var value = TotalPage; return TotalPageHasVal && true;
            }
        }

        private bool CurrentPageHasVal = false;
        /// <summary>
        /// Current page number; no check keeps it within TotalPage.
        /// </summary>
        public int _CurrentPage = default(int);

        [ProtoMember(3, IsRequired = true)]
        public int CurrentPage
        {
            get { return _CurrentPage; }
            // Raises CurrentPageHasVal whenever assigned.
            set { _CurrentPage = value; CurrentPageHasVal = true; }
        }

        public bool CurrentPageSpecified
        {
            get
            {
                var value = CurrentPage; return CurrentPageHasVal && true;
            }
        }

    }

    //【0x170	387】
    [MessageAttribute(387)]
    [ProtoContract]
    public class CG_GetAuctionItemPirce_Ask
    {
        private bool ItemIdHasVal = false;
        /// <summary>
        /// Only member of this message; direct writes to this field skip the flag.
        /// </summary>
        public int _ItemId = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            // Marks ItemId as present even for 0.
            set { _ItemId = value; ItemIdHasVal = true; }
        }

        public bool ItemIdSpecified
        {
            get
            {
                var value = ItemId; return ItemIdHasVal && true;
            }
        }

    }

    //【0x170	388】
    [MessageAttribute(388)]
    [ProtoContract]
    public class GC_GetAuctionItemPrice_Ret
    {
        /// <summary>
        /// Item list at tag 1, created empty.
        /// </summary>
        [ProtoMember(1)]
        public List<global::Garrevex.WELTATROAuctionItem> AuctionList = new List<global::Garrevex.WELTATROAuctionItem>();
        private bool PriceHasVal = false;
        /// <summary>
        /// Int price at tag 2; not derived from AuctionList by this class.
        /// </summary>
        public int _Price = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int Price
        {
            get { return _Price; }
            // Raises PriceHasVal on any assignment.
            set { _Price = value; PriceHasVal = true; }
        }

        public bool PriceSpecified
        {
            get
            {
                var value = Price; return PriceHasVal && true;
            }
        }

    }


    //【0x170	389】 
    /// <summary>
    /// 购买寄售品结果
    /// </summary>
    [MessageAttribute(389)]
    [ProtoContract]
    public class GC_AfterBuy
    {
        private bool ResultHasVal = false;
        /// <summary>
        /// Result code at tag 1; the meaning of each value is not defined here.
        /// </summary>
        public int _Result = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            // Any value, 0 included, marks Result as present.
            set { _Result = value; ResultHasVal = true; }
        }

        public bool ResultSpecified
        {
            get
            {
                var value = Result; return ResultHasVal && true;
            }
        }

    }

    //【0x170	390】 
    /// <summary>
    /// 选择命环
    /// </summary>
    [MessageAttribute(390)]
    [ProtoContract]
    public class CG_SelectStarSkyIndex_Ask
    {
        private bool IndexHasVal = false;
        /// <summary>
        /// Index at tag 1; no bound is checked.
        /// </summary>
        public int _Index = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            // The setter is the only place that raises IndexHasVal.
            set { _Index = value; IndexHasVal = true; }
        }

        public bool IndexSpecified
        {
            get
            {
                var value = Index; return IndexHasVal && true;
            }
        }

    }

    //【0x170	391】
    [MessageAttribute(391)]
    [ProtoContract]
    public class GC_SelectStarSkyIndex_Ret
    {
        private bool IndexHasVal = false;
        /// <summary>
        /// Same shape as the request at number 390, under its own message number.
        /// </summary>
        public int _Index = default(int);

        [ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            // Raises IndexHasVal for any value.
            set { _Index = value; IndexHasVal = true; }
        }

        public bool IndexSpecified
        {
            get
            {
                var value = Index; return IndexHasVal && true;
            }
        }

    }

    //【0x170	392】同步星魂幻象信息
    [MessageAttribute(392)]
    [ProtoContract]
    public class GC_GetStarSoulIllusion
    {
        private bool StarSoulIllusionDataHasVal = false;
        /// <summary>
        /// Holds a StarSoulIllusionUnit reference; the setter stores the reference it receives.
        /// </summary>
        public StarSoulIllusionUnit _StarSoulIllusionData = default(StarSoulIllusionUnit);

        [ProtoMember(1, IsRequired = true)]
        public StarSoulIllusionUnit StarSoulIllusionData
        {
            get { return _StarSoulIllusionData; }
            // Assigning null still raises StarSoulIllusionDataHasVal.
            set { _StarSoulIllusionData = value; StarSoulIllusionDataHasVal = true; }
        }

        public bool StarSoulIllusionDataSpecified
        {
            get
            {
                // Requires both the flag and a non-null value, so an assigned null reports as not
                // specified.
                var value = StarSoulIllusionData; return StarSoulIllusionDataHasVal && (value != null);
            }
        }

    }

}
