/*
 * Declares protobuf-net message classes that hold data and have no methods, each also tagged with
 * a numbered MessageAttribute. Every scalar member uses one pattern. A public backing field holds
 * the value. A property setter stores the value and raises a private flag. A read-only Specified
 * property reports that flag, and for reference types also requires non-null, which protobuf-net
 * checks before writing the member. Repeated members are lists created empty at construction. The
 * classes nest: WELTATROBytesData holds a WELTATROCard and WELTATROSkill records,
 * WELTATROComItemBag holds item lists, and WELTATROEquipFavUnit and WELTATROMission hold further
 * lists.
 */
namespace Garrevex
{
    /// <summary>
    /// Pairs an int on tag 1 with a long on tag 2, both with the flag pattern. No other class in
    /// this file refers to it, so it is written only as a message of its own.
    /// </summary>
    [global::MessageAttribute((ushort)1815)]
    [global::ProtoBuf.ProtoContract()]
    public class StarSoulIllusionUnit {
        /// <summary>
        /// Every scalar member below repeats this three-part pattern: the private flag starts
        /// false, the property setter raises it, and the read-only Specified property reports it.
        /// The flag is never lowered again once raised.
        /// </summary>
        private bool m_nIdHasVal = false;
        /// <summary>
        /// This is the public backing field. Assigning it directly changes the value but leaves the
        /// flag false, so the value counts as not specified and protobuf-net skips it when writing.
        /// </summary>
        public int _m_nId;
        /// <summary>
        /// IsRequired = true stops protobuf-net from skipping a value of 0. Writing still depends
        /// on the Specified property below letting the member through.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_nId {
            get { return _m_nId; }
            // Setting 0 still raises the flag, so an explicit 0 is kept apart from never set. For
            // example, m_nId = 0 makes m_nIdSpecified true, and tag 1 is written with value 0.
            set { _m_nId = value; m_nIdHasVal = true; }
        }
        /// <summary>
        /// protobuf-net treats a public bool named after a member plus Specified as that member's
        /// write switch. When decoding, protobuf-net assigns each value it reads through the setter
        /// above, which raises the flag as well.
        /// </summary>
        public bool m_nIdSpecified {
            get { return m_nIdHasVal; }
        }
        private bool m_nExpireTimeHasVal = false;
        /// <summary>
        /// Same pattern as m_nId, on tag 2. As a long it holds values beyond int range, and while
        /// unset it stays 0 with the flag false.
        /// </summary>
        public long _m_nExpireTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long m_nExpireTime {
            get { return _m_nExpireTime; }
            set { _m_nExpireTime = value; m_nExpireTimeHasVal = true; }
        }
        public bool m_nExpireTimeSpecified {
            get { return m_nExpireTimeHasVal; }
        }
    }
    /// <summary>
    /// Two int members on tags 1 and 2, both with the flag pattern. Like StarSoulIllusionUnit, it
    /// is not nested in any other class here.
    /// </summary>
    [global::MessageAttribute((ushort)1816)]
    [global::ProtoBuf.ProtoContract()]
    public class NineStarUnit {
        private bool m_nLevelHasVal = false;
        public int _m_nLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_nLevel {
            get { return _m_nLevel; }
            set { _m_nLevel = value; m_nLevelHasVal = true; }
        }
        public bool m_nLevelSpecified {
            get { return m_nLevelHasVal; }
        }
        private bool m_nExpHasVal = false;
        public int _m_nExp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_nExp {
            get { return _m_nExp; }
            set { _m_nExp = value; m_nExpHasVal = true; }
        }
        public bool m_nExpSpecified {
            get { return m_nExpHasVal; }
        }
        
    }
    /// <summary>
    /// Bundles one nested WELTATROCard under tag 1 with two lists under tags 2 and 3. The card is
    /// written as an embedded message, and each list element is written as its own entry.
    /// </summary>
    [global::MessageAttribute((ushort)1817)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROBytesData {
        private bool m_CardHasVal = false;
        public WELTATROCard _m_Card;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public WELTATROCard m_Card {
            get { return _m_Card; }
            set { _m_Card = value; m_CardHasVal = true; }
        }
        /// <summary>
        /// For reference members the check also requires non-null. Setting m_Card = null raises the
        /// flag, yet m_CardSpecified stays false, so no tag 1 is written.
        /// </summary>
        public bool m_CardSpecified {
            get { return m_Card != null && m_CardHasVal; }
        }
        /// <summary>
        /// Lists carry no flag. protobuf-net writes one tag-2 entry per element, so an empty list
        /// writes nothing. On decoding, items are added to the list already present rather than
        /// replacing it, so reusing an instance accumulates elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<WELTATROCoolDownUnit> m_CdData = new global::System.Collections.Generic.List<WELTATROCoolDownUnit>();
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<WELTATROSkill> m_SkillList = new global::System.Collections.Generic.List<WELTATROSkill>();
    }
    /// <summary>
    /// Mixes two int lists on tags 1 and 9 with one int on tag 2 and six byte arrays on tags 3 to
    /// 8. Each array is written as a single length-delimited field whose contents this class does
    /// not interpret.
    /// </summary>
    [global::MessageAttribute((ushort)1818)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROCard {
        private bool m_cardScoreHasVal = false;
        public int _m_cardScore;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_cardScore {
            get { return _m_cardScore; }
            set { _m_cardScore = value; m_cardScoreHasVal = true; }
        }
        public bool m_cardScoreSpecified {
            get { return m_cardScoreHasVal; }
        }
        /// <summary>
        /// Byte-array members use the null-aware Specified form. A non-null empty array counts as
        /// specified and is written with length 0, while null is skipped even after an explicit
        /// set.
        /// </summary>
        private bool m_spStateHasVal = false;
        /// <summary>
        /// The setter stores the array reference itself, not a copy. Changes made to the array
        /// after assignment therefore show up in what is written later.
        /// </summary>
        public byte[] _m_spState;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public byte[] m_spState {
            get { return _m_spState; }
            set { _m_spState = value; m_spStateHasVal = true; }
        }
        public bool m_spStateSpecified {
            get { return m_spState != null && m_spStateHasVal; }
        }
        private bool m_spExtraPropGearId1HasVal = false;
        public byte[] _m_spExtraPropGearId1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public byte[] m_spExtraPropGearId1 {
            get { return _m_spExtraPropGearId1; }
            set { _m_spExtraPropGearId1 = value; m_spExtraPropGearId1HasVal = true; }
        }
        public bool m_spExtraPropGearId1Specified {
            get { return m_spExtraPropGearId1 != null && m_spExtraPropGearId1HasVal; }
        }
        private bool m_spExtraPropGearId2HasVal = false;
        public byte[] _m_spExtraPropGearId2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public byte[] m_spExtraPropGearId2 {
            get { return _m_spExtraPropGearId2; }
            set { _m_spExtraPropGearId2 = value; m_spExtraPropGearId2HasVal = true; }
        }
        public bool m_spExtraPropGearId2Specified {
            get { return m_spExtraPropGearId2 != null && m_spExtraPropGearId2HasVal; }
        }
        private bool m_spStarPowerHasVal = false;
        public byte[] _m_spStarPower;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public byte[] m_spStarPower {
            get { return _m_spStarPower; }
            set { _m_spStarPower = value; m_spStarPowerHasVal = true; }
        }
        public bool m_spStarPowerSpecified {
            get { return m_spStarPower != null && m_spStarPowerHasVal; }
        }
        private bool m_spChallengeCountHasVal = false;
        public byte[] _m_spChallengeCount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public byte[] m_spChallengeCount {
            get { return _m_spChallengeCount; }
            set { _m_spChallengeCount = value; m_spChallengeCountHasVal = true; }
        }
        public bool m_spChallengeCountSpecified {
            get { return m_spChallengeCount != null && m_spChallengeCountHasVal; }
        }
        private bool m_CardLevelsHasVal = false;
        public byte[] _m_CardLevels;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public byte[] m_CardLevels {
            get { return _m_CardLevels; }
            set { _m_CardLevels = value; m_CardLevelsHasVal = true; }
        }
        public bool m_CardLevelsSpecified {
            get { return m_CardLevels != null && m_CardLevelsHasVal; }
        }
        /// <summary>
        /// Tag 1 is taken by this list, so no scalar member of WELTATROCard can reuse it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<int> m_Cards = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Tag 9 comes after the scalar tags 2 to 8. Its elements are written unpacked, one tag-9
        /// entry per int, because IsPacked is not set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public global::System.Collections.Generic.List<int> m_CardLevelIds = new global::System.Collections.Generic.List<int>();
    }
    /// <summary>
    /// One item record with nine required scalars on tags 1 to 9 and one optional int on tag 10. It
    /// is the element type of three of the lists in WELTATROComItemBag.
    /// </summary>
    [global::MessageAttribute((ushort)1819)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROComItem {
        /// <summary>
        /// ItemGuid is a long, so a value such as 5000000000 fits here but would overflow the int
        /// members such as ItemId or ItemCount.
        /// </summary>
        private bool ItemGuidHasVal = false;
        public long _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified {
            get { return ItemGuidHasVal; }
        }
        private bool ItemIdHasVal = false;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified {
            get { return ItemIdHasVal; }
        }
        private bool ItemCountHasVal = false;
        public int _ItemCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ItemCount {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public bool ItemCountSpecified {
            get { return ItemCountHasVal; }
        }
        private bool ItemDataHasVal = false;
        public long _ItemData;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long ItemData {
            get { return _ItemData; }
            set { _ItemData = value; ItemDataHasVal = true; }
        }
        public bool ItemDataSpecified {
            get { return ItemDataHasVal; }
        }
        /// <summary>
        /// bool members also follow the flag pattern. An explicit false is specified and written,
        /// while an untouched false is not written.
        /// </summary>
        private bool ItemBindHasVal = false;
        public bool _ItemBind;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool ItemBind {
            get { return _ItemBind; }
            set { _ItemBind = value; ItemBindHasVal = true; }
        }
        public bool ItemBindSpecified {
            get { return ItemBindHasVal; }
        }
        private bool ItemDealCdHasVal = false;
        public int _ItemDealCd;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int ItemDealCd {
            get { return _ItemDealCd; }
            set { _ItemDealCd = value; ItemDealCdHasVal = true; }
        }
        public bool ItemDealCdSpecified {
            get { return ItemDealCdHasVal; }
        }
        private bool DeletTimeHasVal = false;
        public long _DeletTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public long DeletTime {
            get { return _DeletTime; }
            set { _DeletTime = value; DeletTimeHasVal = true; }
        }
        public bool DeletTimeSpecified {
            get { return DeletTimeHasVal; }
        }
        private bool WarehouseIndexHasVal = false;
        public int _WarehouseIndex;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int WarehouseIndex {
            get { return _WarehouseIndex; }
            set { _WarehouseIndex = value; WarehouseIndexHasVal = true; }
        }
        public bool WarehouseIndexSpecified {
            get { return WarehouseIndexHasVal; }
        }
        private bool ItemAttrHasVal = false;
        public long _ItemAttr;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long ItemAttr {
            get { return _ItemAttr; }
            set { _ItemAttr = value; ItemAttrHasVal = true; }
        }
        public bool ItemAttrSpecified {
            get { return ItemAttrHasVal; }
        }
        private bool CuiLianLevelHasVal = false;
        public int _CuiLianLevel;
        /// <summary>
        /// IsRequired = false, unlike tags 1 to 9. A reader that finds no tag 10 never calls this
        /// setter, so CuiLianLevel stays 0 and CuiLianLevelSpecified stays false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int CuiLianLevel {
            get { return _CuiLianLevel; }
            set { _CuiLianLevel = value; CuiLianLevelHasVal = true; }
        }
        public bool CuiLianLevelSpecified {
            get { return CuiLianLevelHasVal; }
        }
        
    }
    /// <summary>
    /// Holds only lists, nine of them under tags 1 to 9, of WELTATROComItem, WELTATROEquipItem and
    /// WELTATROEquipFavUnit records. It has no scalar members and so no Specified flags.
    /// </summary>
    [global::MessageAttribute((ushort)1820)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROComItemBag {
        /// <summary>
        /// WELTATROComItem fills the lists on tags 1, 2 and 6, and WELTATROEquipItem fills those on
        /// 3, 4, 5 and 7. A record's list is known on the wire only by its tag, so renumbering a
        /// list changes which list a decoder fills.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<WELTATROComItem> m_lstComItemInBag = new global::System.Collections.Generic.List<WELTATROComItem>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<WELTATROComItem> m_lstComItemInTmpBag = new global::System.Collections.Generic.List<WELTATROComItem>();
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<WELTATROEquipItem> m_lstEquipItemInBag = new global::System.Collections.Generic.List<WELTATROEquipItem>();
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<WELTATROEquipItem> m_lstEquipItemEquiped = new global::System.Collections.Generic.List<WELTATROEquipItem>();
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<WELTATROEquipItem> m_lstEquipItemInTmpBag = new global::System.Collections.Generic.List<WELTATROEquipItem>();
        [global::ProtoBuf.ProtoMember(6)]
        public global::System.Collections.Generic.List<WELTATROComItem> m_lstWarehouseComItem = new global::System.Collections.Generic.List<WELTATROComItem>();
        [global::ProtoBuf.ProtoMember(7)]
        public global::System.Collections.Generic.List<WELTATROEquipItem> m_lstWarehouseEquipItem = new global::System.Collections.Generic.List<WELTATROEquipItem>();
        /// <summary>
        /// These two lists share the element type WELTATROEquipFavUnit, so only their tags, 8 and 9,
        /// tell them apart on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public global::System.Collections.Generic.List<WELTATROEquipFavUnit> m_lstEquipItemWithIndex = new global::System.Collections.Generic.List<WELTATROEquipFavUnit>();
        [global::ProtoBuf.ProtoMember(9)]
        public global::System.Collections.Generic.List<WELTATROEquipFavUnit> m_lstEquipItemFaved = new global::System.Collections.Generic.List<WELTATROEquipFavUnit>();
        
    }
    /// <summary>
    /// Pairs an int index on tag 1 with a nested list of WELTATROEquipItem records. Instances fill
    /// the tag-8 and tag-9 lists of WELTATROComItemBag.
    /// </summary>
    [global::MessageAttribute((ushort)1821)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROEquipFavUnit {
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified {
            get { return IndexHasVal; }
        }
        /// <summary>
        /// Each equip item is written as its own embedded message under tag 2. With an empty list,
        /// only the index goes on the wire, and only if it is specified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<WELTATROEquipItem> EquipList = new global::System.Collections.Generic.List<WELTATROEquipItem>();
        
    }
    /// <summary>
    /// Carries the same required int index on tag 1 as WELTATROEquipFavUnit, but a bool on tag 2
    /// instead of a list. No class in this file refers to it.
    /// </summary>
    [global::MessageAttribute((ushort)1822)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROEquipFavActiveUnit {
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified {
            get { return IndexHasVal; }
        }
        private bool IsActiveHasVal = false;
        public bool _IsActive;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsActive {
            get { return _IsActive; }
            set { _IsActive = value; IsActiveHasVal = true; }
        }
        public bool IsActiveSpecified {
            get { return IsActiveHasVal; }
        }
        
    }
    /// <summary>
    /// The largest record here, with thirteen required members on tags 1 to 13 and eight optional
    /// ones on tags 14 to 19, 21 and 22. It is nested in WELTATROComItemBag and
    /// WELTATROEquipFavUnit lists.
    /// </summary>
    [global::MessageAttribute((ushort)1823)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROEquipItem {
        private bool ItemGuidHasVal = false;
        public long _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified {
            get { return ItemGuidHasVal; }
        }
        private bool ItemIdHasVal = false;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified {
            get { return ItemIdHasVal; }
        }
        private bool ItemDataHasVal = false;
        public long _ItemData;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long ItemData {
            get { return _ItemData; }
            set { _ItemData = value; ItemDataHasVal = true; }
        }
        public bool ItemDataSpecified {
            get { return ItemDataHasVal; }
        }
        private bool ItemBindHasVal = false;
        public bool _ItemBind;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool ItemBind {
            get { return _ItemBind; }
            set { _ItemBind = value; ItemBindHasVal = true; }
        }
        public bool ItemBindSpecified {
            get { return ItemBindHasVal; }
        }
        private bool IsEquipedHasVal = false;
        /// <summary>
        /// IsEquiped is stored as an int rather than a bool, so any int value round-trips
        /// unchanged. The bool IsCurrentEquip on tag 16 is a separate member.
        /// </summary>
        public int _IsEquiped;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int IsEquiped {
            get { return _IsEquiped; }
            set { _IsEquiped = value; IsEquipedHasVal = true; }
        }
        public bool IsEquipedSpecified {
            get { return IsEquipedHasVal; }
        }
        /// <summary>
        /// AttrAndValue1 to 4 are required on tags 6 to 9, while AttrAndValue5 and 6 come much
        /// later on optional tags 18 and 19. The six are therefore not contiguous in tag order.
        /// </summary>
        private bool AttrAndValue1HasVal = false;
        public int _AttrAndValue1;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int AttrAndValue1 {
            get { return _AttrAndValue1; }
            set { _AttrAndValue1 = value; AttrAndValue1HasVal = true; }
        }
        public bool AttrAndValue1Specified {
            get { return AttrAndValue1HasVal; }
        }
        private bool AttrAndValue2HasVal = false;
        public int _AttrAndValue2;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int AttrAndValue2 {
            get { return _AttrAndValue2; }
            set { _AttrAndValue2 = value; AttrAndValue2HasVal = true; }
        }
        public bool AttrAndValue2Specified {
            get { return AttrAndValue2HasVal; }
        }
        private bool AttrAndValue3HasVal = false;
        public int _AttrAndValue3;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int AttrAndValue3 {
            get { return _AttrAndValue3; }
            set { _AttrAndValue3 = value; AttrAndValue3HasVal = true; }
        }
        public bool AttrAndValue3Specified {
            get { return AttrAndValue3HasVal; }
        }
        private bool AttrAndValue4HasVal = false;
        public int _AttrAndValue4;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int AttrAndValue4 {
            get { return _AttrAndValue4; }
            set { _AttrAndValue4 = value; AttrAndValue4HasVal = true; }
        }
        public bool AttrAndValue4Specified {
            get { return AttrAndValue4HasVal; }
        }
        private bool StarCountHasVal = false;
        public int _StarCount;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int StarCount {
            get { return _StarCount; }
            set { _StarCount = value; StarCountHasVal = true; }
        }
        public bool StarCountSpecified {
            get { return StarCountHasVal; }
        }
        private bool ItemDealCdHasVal = false;
        public int _ItemDealCd;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int ItemDealCd {
            get { return _ItemDealCd; }
            set { _ItemDealCd = value; ItemDealCdHasVal = true; }
        }
        public bool ItemDealCdSpecified {
            get { return ItemDealCdHasVal; }
        }
        private bool WarehouseIndexHasVal = false;
        public int _WarehouseIndex;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int WarehouseIndex {
            get { return _WarehouseIndex; }
            set { _WarehouseIndex = value; WarehouseIndexHasVal = true; }
        }
        public bool WarehouseIndexSpecified {
            get { return WarehouseIndexHasVal; }
        }
        private bool ActiveTimeHasVal = false;
        public long _ActiveTime;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public long ActiveTime {
            get { return _ActiveTime; }
            set { _ActiveTime = value; ActiveTimeHasVal = true; }
        }
        public bool ActiveTimeSpecified {
            get { return ActiveTimeHasVal; }
        }
        private bool ShenBingLevelHasVal = false;
        public int _ShenBingLevel;
        /// <summary>
        /// From tag 14 on, every member is IsRequired = false. A decoder that finds no such tag
        /// leaves the value at 0 or false and its Specified flag false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int ShenBingLevel {
            get { return _ShenBingLevel; }
            set { _ShenBingLevel = value; ShenBingLevelHasVal = true; }
        }
        public bool ShenBingLevelSpecified {
            get { return ShenBingLevelHasVal; }
        }
        private bool BaoShiLevelHasVal = false;
        public int _BaoShiLevel;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public int BaoShiLevel {
            get { return _BaoShiLevel; }
            set { _BaoShiLevel = value; BaoShiLevelHasVal = true; }
        }
        public bool BaoShiLevelSpecified {
            get { return BaoShiLevelHasVal; }
        }
        private bool IsCurrentEquipHasVal = false;
        public bool _IsCurrentEquip;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public bool IsCurrentEquip {
            get { return _IsCurrentEquip; }
            set { _IsCurrentEquip = value; IsCurrentEquipHasVal = true; }
        }
        public bool IsCurrentEquipSpecified {
            get { return IsCurrentEquipHasVal; }
        }
        private bool EquipSuitIndexHasVal = false;
        public int _EquipSuitIndex;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
        public int EquipSuitIndex {
            get { return _EquipSuitIndex; }
            set { _EquipSuitIndex = value; EquipSuitIndexHasVal = true; }
        }
        public bool EquipSuitIndexSpecified {
            get { return EquipSuitIndexHasVal; }
        }
        private bool AttrAndValue5HasVal = false;
        public int _AttrAndValue5;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
        public int AttrAndValue5 {
            get { return _AttrAndValue5; }
            set { _AttrAndValue5 = value; AttrAndValue5HasVal = true; }
        }
        public bool AttrAndValue5Specified {
            get { return AttrAndValue5HasVal; }
        }
        private bool AttrAndValue6HasVal = false;
        public int _AttrAndValue6;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false)]
        public int AttrAndValue6 {
            get { return _AttrAndValue6; }
            set { _AttrAndValue6 = value; AttrAndValue6HasVal = true; }
        }
        public bool AttrAndValue6Specified {
            get { return AttrAndValue6HasVal; }
        }
        private bool FavIndexHasVal = false;
        public int _FavIndex;
        /// <summary>
        /// Tag 21 follows 19. Tag 20 is used by no member of this class, so a member given tag 20
        /// would not clash with any member shown here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false)]
        public int FavIndex {
            get { return _FavIndex; }
            set { _FavIndex = value; FavIndexHasVal = true; }
        }
        public bool FavIndexSpecified {
            get { return FavIndexHasVal; }
        }
        private bool IsFavedHasVal = false;
        public bool _IsFaved;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false)]
        public bool IsFaved {
            get { return _IsFaved; }
            set { _IsFaved = value; IsFavedHasVal = true; }
        }
        public bool IsFavedSpecified {
            get { return IsFavedHasVal; }
        }
        
    }
    /// <summary>
    /// Four byte-array members on tags 1 to 4 plus a list of WELTATROMissionUnit on tag 5. The
    /// arrays are stored and written as given, with contents this class does not read.
    /// </summary>
    [global::MessageAttribute((ushort)1824)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROMission {
        private bool MissionDataHasVal = false;
        public byte[] _MissionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public byte[] MissionData {
            get { return _MissionData; }
            set { _MissionData = value; MissionDataHasVal = true; }
        }
        public bool MissionDataSpecified {
            get { return MissionData != null && MissionDataHasVal; }
        }
        private bool MissionCommitFlagHasVal = false;
        public byte[] _MissionCommitFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public byte[] MissionCommitFlag {
            get { return _MissionCommitFlag; }
            set { _MissionCommitFlag = value; MissionCommitFlagHasVal = true; }
        }
        public bool MissionCommitFlagSpecified {
            get { return MissionCommitFlag != null && MissionCommitFlagHasVal; }
        }
        private bool MissionFlagHasVal = false;
        public byte[] _MissionFlag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public byte[] MissionFlag {
            get { return _MissionFlag; }
            set { _MissionFlag = value; MissionFlagHasVal = true; }
        }
        public bool MissionFlagSpecified {
            get { return MissionFlag != null && MissionFlagHasVal; }
        }
        private bool AchievementFlagHasVal = false;
        public byte[] _AchievementFlag;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public byte[] AchievementFlag {
            get { return _AchievementFlag; }
            set { _AchievementFlag = value; AchievementFlagHasVal = true; }
        }
        public bool AchievementFlagSpecified {
            get { return AchievementFlag != null && AchievementFlagHasVal; }
        }
        /// <summary>
        /// Each WELTATROMissionUnit is written as an embedded message under tag 5. Decoded units
        /// are appended to any already in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<WELTATROMissionUnit> MissionUnits = new global::System.Collections.Generic.List<WELTATROMissionUnit>();
        
    }
    /// <summary>
    /// Three required ints on tags 1 to 3, each with the flag pattern, plus an int list on tag 4.
    /// Instances fill the MissionUnits list of WELTATROMission.
    /// </summary>
    [global::MessageAttribute((ushort)1825)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROMissionUnit {
        private bool MissionIdHasVal = false;
        public int _MissionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdHasVal = true; }
        }
        public bool MissionIdSpecified {
            get { return MissionIdHasVal; }
        }
        private bool StateHasVal = false;
        public int _State;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int State {
            get { return _State; }
            set { _State = value; StateHasVal = true; }
        }
        public bool StateSpecified {
            get { return StateHasVal; }
        }
        private bool FlagHasVal = false;
        public int _Flag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Flag {
            get { return _Flag; }
            set { _Flag = value; FlagHasVal = true; }
        }
        public bool FlagSpecified {
            get { return FlagHasVal; }
        }
        /// <summary>
        /// Param has no fixed length. It is written unpacked, one tag-4 entry per element in list
        /// order, so an empty list writes nothing and a fresh decoded unit keeps Param empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<int> Param = new global::System.Collections.Generic.List<int>();
        
    }
    /// <summary>
    /// Two ints and a long on tags 1 to 3, all required. Instances fill the tag-3 list of
    /// WELTATROBytesData.
    /// </summary>
    [global::MessageAttribute((ushort)1826)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROSkill {
        private bool ExIdHasVal = false;
        public int _ExId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ExId {
            get { return _ExId; }
            set { _ExId = value; ExIdHasVal = true; }
        }
        public bool ExIdSpecified {
            get { return ExIdHasVal; }
        }
        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified {
            get { return LevelHasVal; }
        }
        /// <summary>
        /// A new skill holds 0 here with LastUseTimeSpecified false. A 0 is written only after the
        /// property has been assigned explicitly, for example LastUseTime = 0.
        /// </summary>
        private bool LastUseTimeHasVal = false;
        public long _LastUseTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long LastUseTime {
            get { return _LastUseTime; }
            set { _LastUseTime = value; LastUseTimeHasVal = true; }
        }
        public bool LastUseTimeSpecified {
            get { return LastUseTimeHasVal; }
        }
    }
}
