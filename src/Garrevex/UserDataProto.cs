/*
 * Declares nine protobuf-net contract classes. Each class carries its own ushort message id, from
 * 1827 to 1835, and holds plain integer values and lists. Every scalar member has the same shape:
 * a public backing field, a private flag, a property with the ProtoMember number whose setter
 * stores the value and raises the flag, and a read-only Specified property that returns that flag.
 * The attribute sits on the property, so a value decoded by the serializer or assigned through the
 * property counts as present, but a value written straight to the backing field does not. List
 * members start empty and have no flag.
 */
namespace Garrevex 
{
    [global::MessageAttribute((ushort)1827)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROCoolDownUnit
	{
        /// <summary>
        /// Starts false and is raised only by the m_nCdId setter. Nothing here lowers it again, so
        /// once it is set it stays true for the life of the instance.
        /// </summary>
        private bool m_nCdIdHasVal = default(bool);
        /// <summary>
        /// Public backing field: assigning it directly skips the flag, so m_nCdIdSpecified stays
        /// false for a value written here.
        /// </summary>
        public int _m_nCdId;
        /// <summary>
        /// Field numbers 1, 2 and 3 identify these members on the wire, so renumbering one breaks
        /// decoding of data written with the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int m_nCdId
        {
            get { return _m_nCdId; }
            // Storing and flagging happen together, so zero still counts as specified. For
            // example, m_nCdId = 0 leaves _m_nCdId at 0 but turns m_nCdIdSpecified from false to
            // true.
            set { _m_nCdId = value; m_nCdIdHasVal = true; }
        }
        public bool m_nCdIdSpecified
        {
            // The discarded read goes through the getter above, which only returns the field, so
            // the result is the flag alone.
            get { var _ = m_nCdId; return m_nCdIdHasVal; }
        }

        /// <summary>
        /// Independent of the m_nCdId flag, so an instance can report one member specified and the
        /// other not.
        /// </summary>
        private bool m_nCdTimeHasVal = default(bool);
        public int _m_nCdTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int m_nCdTime
        {
            get { return _m_nCdTime; }
            set { _m_nCdTime = value; m_nCdTimeHasVal = true; }
        }
        public bool m_nCdTimeSpecified
        {
            get { var _ = m_nCdTime; return m_nCdTimeHasVal; }
        }

        private bool m_nCdStartTimeHasVal = default(bool);
        /// <summary>
        /// This is the only 64-bit scalar in these classes; every other scalar member is an int.
        /// </summary>
        public long _m_nCdStartTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long m_nCdStartTime
        {
            get { return _m_nCdStartTime; }
            // Same rule as the int members: any assignment through this setter, including 0, marks
            // the value as present.
            set { _m_nCdStartTime = value; m_nCdStartTimeHasVal = true; }
        }
        public bool m_nCdStartTimeSpecified
        {
            get { var _ = m_nCdStartTime; return m_nCdStartTimeHasVal; }
        }
    }

    /// <summary>
    /// Same field numbers and types as WELTATROSmeltBodyElement; the two differ only in their message
    /// id, so they stay interchangeable on the wire as long as both are edited together.
    /// </summary>
    [global::MessageAttribute((ushort)1828)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROSmeltBody
	{
        /// <summary>
        /// Like every flag in these classes, this one starts false on a fresh instance until the
        /// m_LevelID setter runs.
        /// </summary>
        private bool m_LevelIDHasVal = default(bool);
        public int _m_LevelID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int m_LevelID
        {
            get { return _m_LevelID; }
            set { _m_LevelID = value; m_LevelIDHasVal = true; }
        }
        public bool m_LevelIDSpecified
        {
            get { var _ = m_LevelID; return m_LevelIDHasVal; }
        }

        private bool m_CurExpHasVal = default(bool);
        public int _m_CurExp;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int m_CurExp
        {
            get { return _m_CurExp; }
            // Assigning m_CurExp does not touch m_LevelIDHasVal, so the two flags are set one at a
            // time.
            set { _m_CurExp = value; m_CurExpHasVal = true; }
        }
        public bool m_CurExpSpecified
        {
            get { var _ = m_CurExp; return m_CurExpHasVal; }
        }
    }

    /// <summary>
    /// Kept in step with WELTATROSmeltBody: changing a field number or type in only one of them makes
    /// their encodings diverge.
    /// </summary>
    [global::MessageAttribute((ushort)1829)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROSmeltBodyElement
	{
        /// <summary>
        /// Follows the same flag pattern as WELTATROSmeltBody, so code that checks
        /// m_LevelIDSpecified behaves alike for both classes.
        /// </summary>
        private bool m_LevelIDHasVal = default(bool);
        public int _m_LevelID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int m_LevelID
        {
            get { return _m_LevelID; }
            set { _m_LevelID = value; m_LevelIDHasVal = true; }
        }
        public bool m_LevelIDSpecified
        {
            get { var _ = m_LevelID; return m_LevelIDHasVal; }
        }

        private bool m_CurExpHasVal = default(bool);
        public int _m_CurExp;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int m_CurExp
        {
            get { return _m_CurExp; }
            set { _m_CurExp = value; m_CurExpHasVal = true; }
        }
        public bool m_CurExpSpecified
        {
            get { var _ = m_CurExp; return m_CurExpHasVal; }
        }
    }

    [global::MessageAttribute((ushort)1830)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROEquipInlayUnit
	{
        /// <summary>
        /// Starts as an empty list, so after construction it can be iterated without a null check.
        /// Decoded values are added in the order they appear on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.List<int> SlotArray = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Nothing here ties the length of this list to SlotArray, so entry i of one need not have
        /// a matching entry i in the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<int> CuiLianArray = new System.Collections.Generic.List<int>();
    }

    [global::MessageAttribute((ushort)1831)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGodEquipStr
	{
        /// <summary>
        /// Same setter-raises-flag rule as the other scalar members: a fresh instance reports
        /// m_LevelIDSpecified false.
        /// </summary>
        private bool m_LevelIDHasVal = default(bool);
        public int _m_LevelID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int m_LevelID
        {
            get { return _m_LevelID; }
            set { _m_LevelID = value; m_LevelIDHasVal = true; }
        }
        public bool m_LevelIDSpecified
        {
            get { var _ = m_LevelID; return m_LevelIDHasVal; }
        }

        private bool m_HopeExpHasVal = default(bool);
        public int _m_HopeExp;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int m_HopeExp
        {
            get { return _m_HopeExp; }
            // Only this setter raises m_HopeExpHasVal. A value put into _m_HopeExp directly leaves
            // m_HopeExpSpecified false.
            set { _m_HopeExp = value; m_HopeExpHasVal = true; }
        }
        public bool m_HopeExpSpecified
        {
            get { var _ = m_HopeExp; return m_HopeExpHasVal; }
        }
    }

    /// <summary>
    /// Entries are WELTATROSkill messages defined elsewhere; list order is the order the entries appear
    /// on the wire.
    /// </summary>
    [global::MessageAttribute((ushort)1832)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROUserExtraData
	{
        /// <summary>
        /// The list has no Specified flag, so a reader cannot tell an absent field from an empty
        /// one. It starts empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.List<WELTATROSkill> m_SkillList = new System.Collections.Generic.List<WELTATROSkill>();
    }

    /// <summary>
    /// Ten int members come in two runs of five. Fields 1 to 5 are m_AttrAndValue1 to 5 and fields
    /// 6 to 10 are m_AttrQuality1 to 5, so m_AttrQualityN uses field N + 5; for example,
    /// m_AttrQuality3 is field 8. Only the shared suffix pairs each AttrAndValue with its
    /// AttrQuality.
    /// </summary>
    [global::MessageAttribute((ushort)1833)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROEquipExAttr
	{
        /// <summary>
        /// Each of the ten members keeps its own flag, so a partly filled instance can report
        /// m_AttrAndValue1Specified true and m_AttrAndValue2Specified false.
        /// </summary>
        private bool m_AttrAndValue1HasVal = default(bool);
        public int _m_AttrAndValue1;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int m_AttrAndValue1
        {
            get { return _m_AttrAndValue1; }
            set { _m_AttrAndValue1 = value; m_AttrAndValue1HasVal = true; }
        }
        public bool m_AttrAndValue1Specified
        {
            get { var _ = m_AttrAndValue1; return m_AttrAndValue1HasVal; }
        }

        private bool m_AttrAndValue2HasVal = default(bool);
        public int _m_AttrAndValue2;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int m_AttrAndValue2
        {
            get { return _m_AttrAndValue2; }
            set { _m_AttrAndValue2 = value; m_AttrAndValue2HasVal = true; }
        }
        public bool m_AttrAndValue2Specified
        {
            get { var _ = m_AttrAndValue2; return m_AttrAndValue2HasVal; }
        }

        private bool m_AttrAndValue3HasVal = default(bool);
        public int _m_AttrAndValue3;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int m_AttrAndValue3
        {
            get { return _m_AttrAndValue3; }
            set { _m_AttrAndValue3 = value; m_AttrAndValue3HasVal = true; }
        }
        public bool m_AttrAndValue3Specified
        {
            get { var _ = m_AttrAndValue3; return m_AttrAndValue3HasVal; }
        }

        private bool m_AttrAndValue4HasVal = default(bool);
        public int _m_AttrAndValue4;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int m_AttrAndValue4
        {
            get { return _m_AttrAndValue4; }
            set { _m_AttrAndValue4 = value; m_AttrAndValue4HasVal = true; }
        }
        public bool m_AttrAndValue4Specified
        {
            get { var _ = m_AttrAndValue4; return m_AttrAndValue4HasVal; }
        }

        private bool m_AttrAndValue5HasVal = default(bool);
        public int _m_AttrAndValue5;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int m_AttrAndValue5
        {
            get { return _m_AttrAndValue5; }
            set { _m_AttrAndValue5 = value; m_AttrAndValue5HasVal = true; }
        }
        public bool m_AttrAndValue5Specified
        {
            get { var _ = m_AttrAndValue5; return m_AttrAndValue5HasVal; }
        }

        /// <summary>
        /// The second run starts here at field 6. Inserting a member before it would shift the N +
        /// 5 relation unless the numbers are kept.
        /// </summary>
        private bool m_AttrQuality1HasVal = default(bool);
        public int _m_AttrQuality1;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int m_AttrQuality1
        {
            get { return _m_AttrQuality1; }
            set { _m_AttrQuality1 = value; m_AttrQuality1HasVal = true; }
        }
        public bool m_AttrQuality1Specified
        {
            get { var _ = m_AttrQuality1; return m_AttrQuality1HasVal; }
        }

        private bool m_AttrQuality2HasVal = default(bool);
        public int _m_AttrQuality2;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
        public int m_AttrQuality2
        {
            get { return _m_AttrQuality2; }
            set { _m_AttrQuality2 = value; m_AttrQuality2HasVal = true; }
        }
        public bool m_AttrQuality2Specified
        {
            get { var _ = m_AttrQuality2; return m_AttrQuality2HasVal; }
        }

        private bool m_AttrQuality3HasVal = default(bool);
        public int _m_AttrQuality3;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public int m_AttrQuality3
        {
            get { return _m_AttrQuality3; }
            set { _m_AttrQuality3 = value; m_AttrQuality3HasVal = true; }
        }
        public bool m_AttrQuality3Specified
        {
            get { var _ = m_AttrQuality3; return m_AttrQuality3HasVal; }
        }

        private bool m_AttrQuality4HasVal = default(bool);
        public int _m_AttrQuality4;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public int m_AttrQuality4
        {
            get { return _m_AttrQuality4; }
            set { _m_AttrQuality4 = value; m_AttrQuality4HasVal = true; }
        }
        public bool m_AttrQuality4Specified
        {
            get { var _ = m_AttrQuality4; return m_AttrQuality4HasVal; }
        }

        private bool m_AttrQuality5HasVal = default(bool);
        public int _m_AttrQuality5;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public int m_AttrQuality5
        {
            get { return _m_AttrQuality5; }
            set { _m_AttrQuality5 = value; m_AttrQuality5HasVal = true; }
        }
        public bool m_AttrQuality5Specified
        {
            get { var _ = m_AttrQuality5; return m_AttrQuality5HasVal; }
        }
    }

    /// <summary>
    /// Three of the lists share the WELTATRORandomShopData element type; which list an entry arrives in
    /// is fixed by its field number (1, 2 or 4), not by anything inside the entry.
    /// </summary>
    [global::MessageAttribute((ushort)1834)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATRORandomShopInfo
	{
        /// <summary>
        /// Entries are kept in arrival order. Two entries with the same m_ShopId stay as separate
        /// elements, since nothing here merges or checks them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.List<WELTATRORandomShopData> PurchaseInfo = new System.Collections.Generic.List<WELTATRORandomShopData>();

        /// <summary>
        /// Starts empty like the other lists, so a message without field 2 leaves this list empty
        /// rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<WELTATRORandomShopData> RandomShopInfo = new System.Collections.Generic.List<WELTATRORandomShopData>();

        /// <summary>
        /// Plain ints rather than WELTATRORandomShopData entries; an empty list is what a reader sees
        /// whether the sender wrote nothing or an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public System.Collections.Generic.List<int> CurRandomPurchaseInfo = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Each element is a full WELTATRORandomShopData, so its own flags report which of its six
        /// fields were set, apart from the list it came in.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public System.Collections.Generic.List<WELTATRORandomShopData> LimitItemInfo = new System.Collections.Generic.List<WELTATRORandomShopData>();
    }

    /// <summary>
    /// Six int members numbered 1 to 6 in declaration order, each with its own flag. Instances of
    /// this class are the elements of three of WELTATRORandomShopInfo's lists.
    /// </summary>
    [global::MessageAttribute((ushort)1835)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATRORandomShopData
	{
        private bool m_ShopIdHasVal = default(bool);
        public int _m_ShopId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int m_ShopId
        {
            get { return _m_ShopId; }
            set { _m_ShopId = value; m_ShopIdHasVal = true; }
        }
        public bool m_ShopIdSpecified
        {
            get { var _ = m_ShopId; return m_ShopIdHasVal; }
        }

        /// <summary>
        /// m_ItemCount at field 2 and m_ItemId at field 6 are flagged apart, so either can be
        /// specified without the other.
        /// </summary>
        private bool m_ItemCountHasVal = default(bool);
        public int _m_ItemCount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int m_ItemCount
        {
            get { return _m_ItemCount; }
            set { _m_ItemCount = value; m_ItemCountHasVal = true; }
        }
        public bool m_ItemCountSpecified
        {
            get { var _ = m_ItemCount; return m_ItemCountHasVal; }
        }

        /// <summary>
        /// As with every scalar here, 0 and "never set" are told apart only by
        /// m_CountLimitSpecified, not by the value.
        /// </summary>
        private bool m_CountLimitHasVal = default(bool);
        public int _m_CountLimit;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int m_CountLimit
        {
            get { return _m_CountLimit; }
            set { _m_CountLimit = value; m_CountLimitHasVal = true; }
        }
        public bool m_CountLimitSpecified
        {
            get { var _ = m_CountLimit; return m_CountLimitHasVal; }
        }

        /// <summary>
        /// m_ConsumItemId and m_ConsumNum have separate flags, so one can report specified while
        /// the other does not.
        /// </summary>
        private bool m_ConsumItemIdHasVal = default(bool);
        public int _m_ConsumItemId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int m_ConsumItemId
        {
            get { return _m_ConsumItemId; }
            set { _m_ConsumItemId = value; m_ConsumItemIdHasVal = true; }
        }
        public bool m_ConsumItemIdSpecified
        {
            get { var _ = m_ConsumItemId; return m_ConsumItemIdHasVal; }
        }

        private bool m_ConsumNumHasVal = default(bool);
        public int _m_ConsumNum;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int m_ConsumNum
        {
            get { return _m_ConsumNum; }
            set { _m_ConsumNum = value; m_ConsumNumHasVal = true; }
        }
        public bool m_ConsumNumSpecified
        {
            get { var _ = m_ConsumNum; return m_ConsumNumHasVal; }
        }

        /// <summary>
        /// Field 6 is the highest number in this class; a new member needs a number not already in
        /// use from 1 to 6.
        /// </summary>
        private bool m_ItemIdHasVal = default(bool);
        public int _m_ItemId;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int m_ItemId
        {
            get { return _m_ItemId; }
            set { _m_ItemId = value; m_ItemIdHasVal = true; }
        }
        public bool m_ItemIdSpecified
        {
            get { var _ = m_ItemId; return m_ItemIdHasVal; }
        }
    }
}
