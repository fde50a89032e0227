/*
 * Holds one snapshot of many numeric balances and counters as a protobuf-net message of seventy
 * members, numbered 1 to 70. Every member has the same shape: a public backing field, a private
 * flag that only the property setter raises, and a read-only ...Specified property that returns
 * that flag. protobuf-net reads a bool property named after a member plus Specified to decide
 * whether to write that member. As a result, only members assigned through their setter go on the
 * wire, whether the caller assigned them or the deserializer filled them from received bytes. The
 * flags are never lowered, so the set of members an instance sends can only grow while the object
 * lives.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// The class carries the number 142 through the Message attribute alongside ProtoContract.
    /// Under ProtoContract, protobuf-net serializes only the members marked ProtoMember, so the
    /// public backing fields and the private flags are not part of the wire form themselves.
    /// </summary>
    [Message(142)]
    [ProtoContract]
    public class GC_Sync_Coin
    {
        /// <summary>
        /// Starts false and is raised only by the m_YuanBao setter; nothing sets it back to false.
        /// It separates never assigned from assigned zero: both read back as 0 through the getter,
        /// but only the second makes m_YuanBaoSpecified true and gets field 1 written.
        /// </summary>
        private bool m_YuanBaoHasVal = false;
        /// <summary>
        /// Public backing store for m_YuanBao. Writing it directly changes the value without
        /// raising m_YuanBaoHasVal, so a value placed only here is not serialized; assign the
        /// property to have it sent.
        /// </summary>
        public int _m_YuanBao;  
        /// <summary>
        /// Field 1 is a varint, so its key byte is (1 &lt;&lt; 3) | 0 = 0x08. TwosComplement writes
        /// an int as a plain varint: 300 becomes 0xAC 0x02, while a negative value such as -1 is
        /// sign-extended to 64 bits and takes ten bytes. Name serves schemas and display; only the
        /// number identifies the field on the wire, so renumbering breaks peers but renaming does
        /// not.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_YuanBao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_YuanBao
        {  
            get {  return _m_YuanBao; }
            // Any assignment, including the default 0, marks the member specified, so m_YuanBao =
            // 0 still sends 0x08 0x00.
            set {m_YuanBaoHasVal = true;  _m_YuanBao = value; }
        }
        /// <summary>
        /// When this is false, protobuf-net leaves field 1 out of the output entirely. A receiver
        /// that deserializes into a fresh instance then keeps 0 and reports false here, which is
        /// how it can tell an absent value from a sent zero.
        /// </summary>
        public bool m_YuanBaoSpecified
        {
            get { int temp = m_YuanBao;  return m_YuanBaoHasVal; }
        }

        private bool m_MoneyHasVal = false;
        public long _m_Money;
        /// <summary>
        /// Field 2, key 0x10. As a long with TwosComplement, the 64-bit value is written as a
        /// varint: 5000000000, beyond the int range, takes five bytes, and any negative value takes
        /// ten.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_Money
        {
            get { return _m_Money; }
            // Assigning here is what makes field 2 eligible for output; an instance on which only
            // other members were set sends no bytes at all for m_Money.
            set {m_MoneyHasVal = true;  _m_Money = value; }
        }
        public bool m_MoneySpecified
        {
            get { long temp = m_Money;  return m_MoneyHasVal; }
        }

        private bool m_BindMoneyHasVal = false;
        public long _m_BindMoney;
        /// <summary>
        /// Field 3, key 0x18, another long; it costs one key byte plus one to ten value bytes, so
        /// 100 sends 0x18 0x64.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_BindMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_BindMoney
        {
            get { return _m_BindMoney; }
            set {m_BindMoneyHasVal = true;  _m_BindMoney = value; }
        }
        /// <summary>
        /// No setter exists, so this becomes true only through the m_BindMoney setter.
        /// </summary>
        public bool m_BindMoneySpecified
        {
            get { long temp = m_BindMoney;  return m_BindMoneyHasVal; }
        }

        private bool m_SenseHasVal = false;
        public int _m_Sense;
        /// <summary>
        /// Field 4, key 0x20. An int here holds at most 2147483647, which as a varint takes five
        /// bytes: 0xFF 0xFF 0xFF 0xFF 0x07.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_Sense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Sense
        {
            get { return _m_Sense; }
            set {m_SenseHasVal = true;  _m_Sense = value; }
        }
        public bool m_SenseSpecified
        {
            get { int temp = m_Sense;  return m_SenseHasVal; }
        }

        private bool m_VitalityHasVal = false;
        public int _m_Vitality;
        /// <summary>
        /// Field 5, key 0x28. 127 is the largest value that still fits one varint byte, giving 0x28
        /// 0x7F, while 128 needs 0x28 0x80 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_Vitality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Vitality
        {
            get { return _m_Vitality; }
            set { m_VitalityHasVal = true; _m_Vitality = value; }
        }
        public bool m_VitalitySpecified
        {
            get { int temp = m_Vitality; return m_VitalityHasVal; }
        }

        private bool m_ArenaHasVal = false;
        public int _m_Arena;
        /// <summary>
        /// Field 6, key 0x30. The type allows a negative m_Arena, but under TwosComplement it costs
        /// ten bytes after the key because the int is widened to 64 bits first.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_Arena", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Arena
        {
            get { return _m_Arena; }
            set {m_ArenaHasVal = true;  _m_Arena = value; }
        }
        public bool m_ArenaSpecified
        {
            get { int temp = m_Arena;  return m_ArenaHasVal; }
        }

        private bool m_PvpMoneyHasVal = false;
        public int _m_PvpMoney;
        /// <summary>
        /// Field 7, key 0x38; writing 1 through the setter yields the two bytes 0x38 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_PvpMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PvpMoney
        {
            get { return _m_PvpMoney; }
            set {m_PvpMoneyHasVal = true;  _m_PvpMoney = value; }
        }
        public bool m_PvpMoneySpecified
        {
            get { int temp = m_PvpMoney;  return m_PvpMoneyHasVal; }
        }

        private bool m_ChivalrousHasVal = false;
        public int _m_Chivalrous;
        /// <summary>
        /// Field 8, key 0x40. A 0 set through the property still produces 0x40 0x00, whereas an
        /// untouched instance writes nothing for it.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_Chivalrous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Chivalrous
        {
            get { return _m_Chivalrous; }
            set { m_ChivalrousHasVal = true; _m_Chivalrous = value; }
        }
        public bool m_ChivalrousSpecified
        {
            get { int temp = m_Chivalrous;  return m_ChivalrousHasVal; }
        }

        private bool m_TeamMoneyHasVal = false;
        public int _m_TeamMoney;
        /// <summary>
        /// Field 9, key 0x48. The getters of m_TeamMoney and m_TeamMoneySpecified only read state,
        /// so calling either one never changes what is sent.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_TeamMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_TeamMoney
        {
            get { return _m_TeamMoney; }
            set {m_TeamMoneyHasVal = true;  _m_TeamMoney = value; }
        }
        public bool m_TeamMoneySpecified
        {
            get { int temp = m_TeamMoney; return m_TeamMoneyHasVal; }
        }

        private bool m_CardScoreHasVal = false;
        public int _m_CardScore;
        /// <summary>
        /// Field 10, key 0x50. 1000 encodes as 0xE8 0x07, so the member costs three bytes in total.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_CardScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CardScore
        {
            get { return _m_CardScore; }
            set { m_CardScoreHasVal = true; _m_CardScore = value; }
        }
        public bool m_CardScoreSpecified
        {
            get { int temp = m_CardScore; return m_CardScoreHasVal; }
        }

        private bool m_LeaderValueHasVal = false;
        public int _m_LeaderValue;
        /// <summary>
        /// Field 11, key 0x58. A negative value costs the same ten bytes as in every other
        /// TwosComplement int here.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_LeaderValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_LeaderValue
        {
            get { return _m_LeaderValue; }
            set {m_LeaderValueHasVal = true; _m_LeaderValue = value; }
        }
        public bool m_LeaderValueSpecified
        {
            get { int temp = m_LeaderValue; return m_LeaderValueHasVal; }
        }

        private bool m_IsNoTipHasVal = false;
        public bool _m_IsNoTip;
        /// <summary>
        /// Field 12, key 0x60. This is the only bool member, the only one with IsRequired = true
        /// and the only one using DataFormat.Default. A bool goes out as a varint 0 or 1, so true
        /// is sent as 0x60 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"m_IsNoTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsNoTip
        {
            get { return _m_IsNoTip; }
            // As with the numeric members, assigning false still marks the member specified; only
            // an instance that never calls this setter reports m_IsNoTipSpecified as false.
            set { m_IsNoTipHasVal = true; _m_IsNoTip = value; }
        }
        public bool m_IsNoTipSpecified
        {
            get { bool temp = m_IsNoTip; return m_IsNoTipHasVal; }
        }

        private bool m_VipLvlHasVal = false;
        public int _m_VipLvl;
        /// <summary>
        /// Field 13, key 0x68; a value of 10 sends 0x68 0x0A.
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_VipLvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_VipLvl
        {
            get { return _m_VipLvl; }
            set {m_VipLvlHasVal = true;  _m_VipLvl = value; }
        }
        public bool m_VipLvlSpecified
        {
            get { int temp = m_VipLvl; return m_VipLvlHasVal; }
        }

        private bool m_PkValueHasVal = false;
        public int _m_PkValue;
        /// <summary>
        /// Field 14, key 0x70. A negative value here, for example -5, takes ten varint bytes after
        /// the key.
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"m_PkValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PkValue
        {
            get { return _m_PkValue; }
            set {m_PkValueHasVal = true;  _m_PkValue = value; }
        }
        public bool m_PkValueSpecified
        {
            get { int temp = m_PkValue;  return m_PkValueHasVal; }
        }

        private bool m_ObjIdHasVal = false;
        public int _m_ObjId;
        /// <summary>
        /// Field 15, key 0x78; this is the highest field number whose key still fits in one byte.
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ObjId
        {
            get { return _m_ObjId; }
            set {m_ObjIdHasVal = true;  _m_ObjId = value; }
        }
        public bool m_ObjIdSpecified
        {
            get { int temp = m_ObjId; return m_ObjIdHasVal; }
        }

        private bool m_PetPointHasVal = false;
        public int _m_PetPoint;
        /// <summary>
        /// Field 16 needs a two-byte key: 16 &lt;&lt; 3 = 128, which as a varint is 0x80 0x01.
        /// Every member from here on pays one key byte more than fields 1 to 15.
        /// </summary>
        [ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"m_PetPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PetPoint
        {
            get { return _m_PetPoint; }
            set {m_PetPointHasVal = true;  _m_PetPoint = value; }
        }
        public bool m_PetPointSpecified
        {
            get { int temp = m_PetPoint; return m_PetPointHasVal; }
        }

        private bool m_GuildMoneyHasVal = false;
        public int _m_GuildMoney;
        /// <summary>
        /// Field 17, key 0x88 0x01: 136 splits into its low seven bits, 8, with the continuation
        /// bit set, followed by 1.
        /// </summary>
        [ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"m_GuildMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_GuildMoney
        {
            get { return _m_GuildMoney; }
            set { m_GuildMoneyHasVal = true; _m_GuildMoney = value; }
        }
        public bool m_GuildMoneySpecified
        {
            get { int temp = m_GuildMoney; return m_GuildMoneyHasVal; }
        }

        private bool m_BindYuanBaoHasVal = false;
        public int _m_BindYuanBao;
        /// <summary>
        /// Field 18, key 0x90 0x01. A value of 50 adds one byte, 0x32, for three bytes in all.
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"m_BindYuanBao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_BindYuanBao
        {
            get { return _m_BindYuanBao; }
            set { m_BindYuanBaoHasVal = true; _m_BindYuanBao = value; }
        }
        public bool m_BindYuanBaoSpecified
        {
            get { int temp = m_BindYuanBao; return m_BindYuanBaoHasVal; }
        }

        private bool m_RuneSparHasVal = false;
        public int _m_RuneSpar;
        /// <summary>
        /// Field 19, key 0x98 0x01. Only the property setter raises m_RuneSparHasVal, so writing
        /// _m_RuneSpar directly leaves the member out of the output.
        /// </summary>
        [ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"m_RuneSpar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_RuneSpar
        {
            get { return _m_RuneSpar; }
            set {m_RuneSparHasVal = true;  _m_RuneSpar = value; }
        }
        public bool m_RuneSparSpecified
        {
            get { int temp = m_RuneSpar; return m_RuneSparHasVal; }
        }

        private bool m_RuneExpHasVal = false;
        public int _m_RuneExp;
        /// <summary>
        /// Field 20, key 0xA0 0x01, since 160 is 32 plus the 128 carried into the second byte.
        /// </summary>
        [ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"m_RuneExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_RuneExp
        {
            get { return _m_RuneExp; }
            set {m_RuneExpHasVal = true;  _m_RuneExp = value; }
        }
        public bool m_RuneExpSpecified
        {
            get { int temp = m_RuneExp; return m_RuneExpHasVal; }
        }

        private bool m_JuHunExpHasVal = false;
        public int _m_JuHunExp;
        /// <summary>
        /// Field 21, key 0xA8 0x01. A value of 200 is 0xC8 0x01, so the member takes four bytes
        /// total.
        /// </summary>
        [ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"m_JuHunExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JuHunExp
        {
            get { return _m_JuHunExp; }
            set {m_JuHunExpHasVal = true;  _m_JuHunExp = value; }
        }
        public bool m_JuHunExpSpecified
        {
            get { int temp = m_JuHunExp; return m_JuHunExpHasVal; }
        }

        private bool m_JuHunStoneHasVal = false;
        public int _m_JuHunStone;
        /// <summary>
        /// Field 22, key 0xB0 0x01. Each flag belongs to one member, so setting this one does not
        /// mark its neighbours as specified.
        /// </summary>
        [ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"m_JuHunStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JuHunStone
        {
            get { return _m_JuHunStone; }
            set {m_JuHunStoneHasVal = true;  _m_JuHunStone = value; }
        }
        public bool m_JuHunStoneSpecified
        {
            get { int temp = m_JuHunStone; return m_JuHunStoneHasVal; }
        }

        private bool m_JuHunSparHasVal = false;
        public int _m_JuHunSpar;
        /// <summary>
        /// Field 23, key 0xB8 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"m_JuHunSpar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JuHunSpar
        {
            get { return _m_JuHunSpar; }
            set {m_JuHunSparHasVal = true;  _m_JuHunSpar = value; }
        }
        public bool m_JuHunSparSpecified
        {
            get { int temp = m_JuHunSpar; return m_JuHunSparHasVal; }
        }

        private bool m_CopySceneScoreHasVal = false;
        public int _m_CopySceneScore;
        /// <summary>
        /// Field 24, key 0xC0 0x01. A zero assigned here is sent as 0xC0 0x01 0x00, and the member
        /// stays specified from then on.
        /// </summary>
        [ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"m_CopySceneScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CopySceneScore
        {
            get { return _m_CopySceneScore; }
            set {m_CopySceneScoreHasVal = true;  _m_CopySceneScore = value; }
        }
        public bool m_CopySceneScoreSpecified
        {
            get { int temp = m_CopySceneScore; return m_CopySceneScoreHasVal; }
        }

        private bool m_WorldCupPointHasVal = false;
        public int _m_WorldCupPoint;
        /// <summary>
        /// Field 25, key 0xC8 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"m_WorldCupPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WorldCupPoint
        {
            get { return _m_WorldCupPoint; }
            set {m_WorldCupPointHasVal = true;  _m_WorldCupPoint = value; }
        }
        public bool m_WorldCupPointSpecified
        {
            get { int temp = m_WorldCupPoint; return m_WorldCupPointHasVal; }
        }

        private bool m_LingGongPointHasVal = false;
        public long _m_LingGongPoint;
        /// <summary>
        /// Field 26, key 0xD0 0x01. This starts a run of long members through field 32, whose type
        /// admits values past 2147483648; that value takes five varint bytes, 0x80 0x80 0x80 0x80
        /// 0x08.
        /// </summary>
        [ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"m_LingGongPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_LingGongPoint
        {
            get { return _m_LingGongPoint; }
            set {m_LingGongPointHasVal = true;  _m_LingGongPoint = value; }
        }
        public bool m_LingGongPointSpecified
        {
            get { long temp = m_LingGongPoint;  return m_LingGongPointHasVal; }
        }

        private bool m_LingYuPointHasVal = false;
        public long _m_LingYuPoint;
        /// <summary>
        /// Field 27, key 0xD8 0x01, a long.
        /// </summary>
        [ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"m_LingYuPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_LingYuPoint
        {
            get { return _m_LingYuPoint; }
            set {m_LingYuPointHasVal = true;  _m_LingYuPoint = value; }
        }
        /// <summary>
        /// Read-only; it becomes true only through the m_LingYuPoint setter and then stays true.
        /// </summary>
        public bool m_LingYuPointSpecified
        {
            get { long temp = m_LingYuPoint;  return m_LingYuPointHasVal; }
        }

        private bool m_LingBaoPointPurpleHasVal = false;
        public long _m_LingBaoPointPurple;
        /// <summary>
        /// Field 28, key 0xE0 0x01, a long.
        /// </summary>
        [ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"m_LingBaoPointPurple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_LingBaoPointPurple
        {
            get { return _m_LingBaoPointPurple; }
            set {m_LingBaoPointPurpleHasVal = true;  _m_LingBaoPointPurple = value; }
        }
        public bool m_LingBaoPointPurpleSpecified
        {
            get { long temp = m_LingBaoPointPurple;  return m_LingBaoPointPurpleHasVal; }
        }

        private bool m_LingBaoPointOrangeHasVal = false;
        public long _m_LingBaoPointOrange;
        /// <summary>
        /// Field 29, key 0xE8 0x01, a long.
        /// </summary>
        [ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"m_LingBaoPointOrange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_LingBaoPointOrange
        {
            get { return _m_LingBaoPointOrange; }
            set {m_LingBaoPointOrangeHasVal = true;  _m_LingBaoPointOrange = value; }
        }
        public bool m_LingBaoPointOrangeSpecified
        {
            get { long temp = m_LingBaoPointOrange;  return m_LingBaoPointOrangeHasVal; }
        }

        private bool m_LingBaoPointRedHasVal = false;
        public long _m_LingBaoPointRed;
        /// <summary>
        /// Field 30, key 0xF0 0x01, a long.
        /// </summary>
        [ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"m_LingBaoPointRed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_LingBaoPointRed
        {
            get { return _m_LingBaoPointRed; }
            set {m_LingBaoPointRedHasVal = true;  _m_LingBaoPointRed = value; }
        }
        public bool m_LingBaoPointRedSpecified
        {
            get { long temp = m_LingBaoPointRed;  return m_LingBaoPointRedHasVal; }
        }

        private bool m_LingBaoPointGoldHasVal = false;
        public long _m_LingBaoPointGold;
        /// <summary>
        /// Field 31, key 0xF8 0x01, the last key whose second byte is 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"m_LingBaoPointGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_LingBaoPointGold
        {
            get { return _m_LingBaoPointGold; }
            set {m_LingBaoPointGoldHasVal = true;  _m_LingBaoPointGold = value; }
        }
        public bool m_LingBaoPointGoldSpecified
        {
            get { long temp = m_LingBaoPointGold;  return m_LingBaoPointGoldHasVal; }
        }

        private bool m_JieYuanPointHasVal = false;
        public long _m_JieYuanPoint;
        /// <summary>
        /// Field 32, key 0x80 0x02, because 256 carries into the second byte. This is the last long
        /// in the run that began at field 26.
        /// </summary>
        [ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"m_JieYuanPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_JieYuanPoint
        {
            get { return _m_JieYuanPoint; }
            set {m_JieYuanPointHasVal = true;  _m_JieYuanPoint = value; }
        }
        public bool m_JieYuanPointSpecified
        {
            get { long temp = m_JieYuanPoint;  return m_JieYuanPointHasVal; }
        }

        private bool m_ZhuanJingPointHasVal = false;
        public int _m_ZhuanJingPoint;
        /// <summary>
        /// Field 33, key 0x88 0x02; the members return to int here.
        /// </summary>
        [ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"m_ZhuanJingPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ZhuanJingPoint
        {
            get { return _m_ZhuanJingPoint; }
            set {m_ZhuanJingPointHasVal = true;  _m_ZhuanJingPoint = value; }
        }
        public bool m_ZhuanJingPointSpecified
        {
            get { int temp = m_ZhuanJingPoint;  return m_ZhuanJingPointHasVal; }
        }

        private bool m_TeZhiPointHasVal = false;
        public int _m_TeZhiPoint;
        /// <summary>
        /// Field 34, key 0x90 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"m_TeZhiPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_TeZhiPoint
        {
            get { return _m_TeZhiPoint; }
            set {m_TeZhiPointHasVal = true;  _m_TeZhiPoint = value; }
        }
        public bool m_TeZhiPointSpecified
        {
            get { int temp = m_TeZhiPoint;  return m_TeZhiPointHasVal; }
        }

        private bool m_GongChengPointHasVal = false;
        public int _m_GongChengPoint;
        /// <summary>
        /// Field 35, key 0x98 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"m_GongChengPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_GongChengPoint
        {
            get { return _m_GongChengPoint; }
            set {m_GongChengPointHasVal = true;  _m_GongChengPoint = value; }
        }
        public bool m_GongChengPointSpecified
        {
            get { int temp = m_GongChengPoint;  return m_GongChengPointHasVal; }
        }

        private bool m_ChiJiPointHasVal = false;
        public int _m_ChiJiPoint;
        /// <summary>
        /// Field 36, key 0xA0 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"m_ChiJiPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ChiJiPoint
        {
            get { return _m_ChiJiPoint; }
            set {m_ChiJiPointHasVal = true;  _m_ChiJiPoint = value; }
        }
        public bool m_ChiJiPointSpecified
        {
            get { int temp = m_ChiJiPoint; return m_ChiJiPointHasVal; }
        }

        private bool m_ShiLiShopHasVal = false;
        public int _m_ShiLiShop;
        /// <summary>
        /// Field 37, key 0xA8 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"m_ShiLiShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ShiLiShop
        {
            get { return _m_ShiLiShop; }
            // Setting the value and raising the flag happen together in this setter, so
            // m_ShiLiShopSpecified can never be true without a value having been assigned.
            set {m_ShiLiShopHasVal = true;  _m_ShiLiShop = value; }
        }
        public bool m_ShiLiShopSpecified
        {
            get { int temp = m_ShiLiShop;  return m_ShiLiShopHasVal; }
        }

        private bool m_BossMoneyHasVal = false;
        public int _m_BossMoney;
        /// <summary>
        /// Field 38, key 0xB0 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"m_BossMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_BossMoney
        {
            get { return _m_BossMoney; }
            set {m_BossMoneyHasVal = true;  _m_BossMoney = value; }
        }
        public bool m_BossMoneySpecified
        {
            get { int temp = m_BossMoney;  return m_BossMoneyHasVal; }
        }

        private bool m_YiLuoZhanJingPointHasVal = false;
        public int _m_YiLuoZhanJingPoint;
        /// <summary>
        /// Field 39, key 0xB8 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"m_YiLuoZhanJingPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_YiLuoZhanJingPoint
        {
            get { return _m_YiLuoZhanJingPoint; }
            set {m_YiLuoZhanJingPointHasVal = true;  _m_YiLuoZhanJingPoint = value; }
        }
        public bool m_YiLuoZhanJingPointSpecified
        {
            get { int temp = m_YiLuoZhanJingPoint; return m_YiLuoZhanJingPointHasVal; }
        }

        private bool m_ZhanJiaMoneyHasVal = false;
        public int _m_ZhanJiaMoney;
        /// <summary>
        /// Field 40, key 0xC0 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"m_ZhanJiaMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ZhanJiaMoney
        {
            get { return _m_ZhanJiaMoney; }
            set {m_ZhanJiaMoneyHasVal = true;  _m_ZhanJiaMoney = value; }
        }
        public bool m_ZhanJiaMoneySpecified
        {
            get { int temp = m_ZhanJiaMoney;  return m_ZhanJiaMoneyHasVal; }
        }

        private bool m_BattlefieldMoneyHasVal = false;
        public int _m_BattlefieldMoney;
        /// <summary>
        /// Field 41, key 0xC8 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"m_BattlefieldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_BattlefieldMoney
        {
            get { return _m_BattlefieldMoney; }
            set {m_BattlefieldMoneyHasVal = true;  _m_BattlefieldMoney = value; }
        }
        public bool m_BattlefieldMoneySpecified
        {
            get { int temp = m_BattlefieldMoney;  return m_BattlefieldMoneyHasVal; }
        }

        private bool m_SoulPowerGoldHasVal = false;
        public int _m_SoulPowerGold;
        /// <summary>
        /// Field 42, key 0xD0 0x02, the first of five int members numbered 42 to 46 that share the
        /// SoulPower prefix; each has its own flag and is sent independently.
        /// </summary>
        [ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"m_SoulPowerGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SoulPowerGold
        {
            get { return _m_SoulPowerGold; }
            set {m_SoulPowerGoldHasVal = true;  _m_SoulPowerGold = value; }
        }
        public bool m_SoulPowerGoldSpecified
        {
            get { int temp = m_SoulPowerGold;  return m_SoulPowerGoldHasVal; }
        }

        private bool m_SoulPowerWoodHasVal = false;
        public int _m_SoulPowerWood;
        /// <summary>
        /// Field 43, key 0xD8 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"m_SoulPowerWood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SoulPowerWood
        {
            get { return _m_SoulPowerWood; }
            set {m_SoulPowerWoodHasVal = true;  _m_SoulPowerWood = value; }
        }
        public bool m_SoulPowerWoodSpecified
        {
            get { int temp = m_SoulPowerWood;  return m_SoulPowerWoodHasVal; }
        }

        private bool m_SoulPowerWaterHasVal = false;
        public int _m_SoulPowerWater;
        /// <summary>
        /// Field 44, key 0xE0 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"m_SoulPowerWater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SoulPowerWater
        {
            get { return _m_SoulPowerWater; }
            set {m_SoulPowerWaterHasVal = true;  _m_SoulPowerWater = value; }
        }
        public bool m_SoulPowerWaterSpecified
        {
            get { int temp = m_SoulPowerWater;  return m_SoulPowerWaterHasVal; }
        }

        private bool m_SoulPowerFireHasVal = false;
        public int _m_SoulPowerFire;
        /// <summary>
        /// Field 45, key 0xE8 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"m_SoulPowerFire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SoulPowerFire
        {
            get { return _m_SoulPowerFire; }
            set {m_SoulPowerFireHasVal = true;  _m_SoulPowerFire = value; }
        }
        public bool m_SoulPowerFireSpecified
        {
            get { int temp = m_SoulPowerFire;  return m_SoulPowerFireHasVal; }
        }

        private bool m_SoulPowerSoilHasVal = false;
        public int _m_SoulPowerSoil;
        /// <summary>
        /// Field 46, key 0xF0 0x02.
        /// </summary>
        [ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"m_SoulPowerSoil", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SoulPowerSoil
        {
            get { return _m_SoulPowerSoil; }
            set {m_SoulPowerSoilHasVal = true;  _m_SoulPowerSoil = value; }
        }
        public bool m_SoulPowerSoilSpecified
        {
            get { int temp = m_SoulPowerSoil;  return m_SoulPowerSoilHasVal; }
        }

        private bool m_XianYuZhiYi1HasVal = false;
        public int _m_XianYuZhiYi1;
        /// <summary>
        /// Field 47, key 0xF8 0x02, the first of four numbered members, 47 to 50.
        /// </summary>
        [ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"m_XianYuZhiYi1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_XianYuZhiYi1
        {
            get { return _m_XianYuZhiYi1; }
            set { m_XianYuZhiYi1HasVal = true; _m_XianYuZhiYi1 = value; }
        }
        public bool m_XianYuZhiYi1Specified
        {
            get { int temp = m_XianYuZhiYi1; return m_XianYuZhiYi1HasVal; }
        }

        private bool m_XianYuZhiYi2HasVal = false;
        public int _m_XianYuZhiYi2;
        /// <summary>
        /// Field 48, key 0x80 0x03, since 384 is 3 × 128 with no remainder.
        /// </summary>
        [ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"m_XianYuZhiYi2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_XianYuZhiYi2
        {
            get { return _m_XianYuZhiYi2; }
            set {m_XianYuZhiYi2HasVal = true;  _m_XianYuZhiYi2 = value; }
        }
        public bool m_XianYuZhiYi2Specified
        {
            get { int temp = m_XianYuZhiYi2;  return m_XianYuZhiYi2HasVal; }
        }

        private bool m_XianYuZhiYi3HasVal = false;
        public int _m_XianYuZhiYi3;
        /// <summary>
        /// Field 49, key 0x88 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"m_XianYuZhiYi3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_XianYuZhiYi3
        {
            get { return _m_XianYuZhiYi3; }
            set { m_XianYuZhiYi3HasVal = true; _m_XianYuZhiYi3 = value; }
        }
        public bool m_XianYuZhiYi3Specified
        {
            get { int temp = m_XianYuZhiYi3; return m_XianYuZhiYi3HasVal; }
        }

        private bool m_XianYuZhiYi4HasVal = false;
        public int _m_XianYuZhiYi4;
        /// <summary>
        /// Field 50, key 0x90 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"m_XianYuZhiYi4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_XianYuZhiYi4
        {
            get { return _m_XianYuZhiYi4; }
            set { m_XianYuZhiYi4HasVal = true; _m_XianYuZhiYi4 = value; }
        }
        public bool m_XianYuZhiYi4Specified
        {
            get { int temp = m_XianYuZhiYi4; return m_XianYuZhiYi4HasVal; }
        }

        private bool m_JiLingWuHunLevelUpPointHasVal = false;
        public int _m_JiLingWuHunLevelUpPoint;
        /// <summary>
        /// Field 51, key 0x98 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"m_JiLingWuHunLevelUpPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingWuHunLevelUpPoint
        {
            get { return _m_JiLingWuHunLevelUpPoint; }
            set {m_JiLingWuHunLevelUpPointHasVal = true;  _m_JiLingWuHunLevelUpPoint = value; }
        }
        public bool m_JiLingWuHunLevelUpPointSpecified
        {
            get { int temp = m_JiLingWuHunLevelUpPoint; return m_JiLingWuHunLevelUpPointHasVal; }
        }

        private bool m_JiLingWuHunNingHunPointHasVal = false;
        public int _m_JiLingWuHunNingHunPoint;
        /// <summary>
        /// Field 52, key 0xA0 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"m_JiLingWuHunNingHunPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingWuHunNingHunPoint
        {
            get { return _m_JiLingWuHunNingHunPoint; }
            set {m_JiLingWuHunNingHunPointHasVal = true;  _m_JiLingWuHunNingHunPoint = value; }
        }
        public bool m_JiLingWuHunNingHunPointSpecified
        {
            get { int temp = m_JiLingWuHunNingHunPoint; return m_JiLingWuHunNingHunPointHasVal; }
        }

        private bool m_JiLingQiLingWuQiHasVal = false;
        public int _m_JiLingQiLingWuQi;
        /// <summary>
        /// Field 53, key 0xA8 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"m_JiLingQiLingWuQi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingQiLingWuQi
        {
            get { return _m_JiLingQiLingWuQi; }
            set {m_JiLingQiLingWuQiHasVal = true;  _m_JiLingQiLingWuQi = value; }
        }
        public bool m_JiLingQiLingWuQiSpecified
        {
            get { int temp = m_JiLingQiLingWuQi; return m_JiLingQiLingWuQiHasVal; }
        }

        private bool m_JiLingQiLingFangJuHasVal = false;
        public int _m_JiLingQiLingFangJu;
        /// <summary>
        /// Field 54, key 0xB0 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"m_JiLingQiLingFangJu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingQiLingFangJu
        {
            get { return _m_JiLingQiLingFangJu; }
            set {m_JiLingQiLingFangJuHasVal = true;  _m_JiLingQiLingFangJu = value; }
        }
        public bool m_JiLingQiLingFangJuSpecified
        {
            get { int temp = m_JiLingQiLingFangJu; return m_JiLingQiLingFangJuHasVal; }
        }

        private bool m_JiLingQiLingShouShiHasVal = false;
        public int _m_JiLingQiLingShouShi;
        /// <summary>
        /// Field 55, key 0xB8 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"m_JiLingQiLingShouShi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingQiLingShouShi
        {
            get { return _m_JiLingQiLingShouShi; }
            set {m_JiLingQiLingShouShiHasVal = true;  _m_JiLingQiLingShouShi = value; }
        }
        public bool m_JiLingQiLingShouShiSpecified
        {
            get { int temp = m_JiLingQiLingShouShi; return m_JiLingQiLingShouShiHasVal; }
        }

        private bool m_JiLingDestinyHasVal = false;
        public int _m_JiLingDestiny;
        /// <summary>
        /// Field 56, key 0xC0 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"m_JiLingDestiny", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingDestiny
        {
            get { return _m_JiLingDestiny; }
            set {m_JiLingDestinyHasVal = true;  _m_JiLingDestiny = value; }
        }
        public bool m_JiLingDestinySpecified
        {
            get { int temp = m_JiLingDestiny; return m_JiLingDestinyHasVal; }
        }

        private bool m_JiLingJingJieHasVal = false;
        public int _m_JiLingJingJie;
        /// <summary>
        /// Field 57, key 0xC8 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"m_JiLingJingJie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_JiLingJingJie
        {
            get { return _m_JiLingJingJie; }
            set {m_JiLingJingJieHasVal = true;  _m_JiLingJingJie = value; }
        }
        public bool m_JiLingJingJieSpecified
        {
            get { int temp = m_JiLingJingJie;  return m_JiLingJingJieHasVal; }
        }

        private bool ShenZhuangPointHasVal = false;
        public int _ShenZhuangPoint;
        /// <summary>
        /// Field 58, key 0xD0 0x03. From here the property names drop the m_ prefix, and each Name
        /// matches its property; the field numbers continue the same sequence.
        /// </summary>
        [ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"ShenZhuangPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShenZhuangPoint
        {
            get { return _ShenZhuangPoint; }
            set {ShenZhuangPointHasVal = true;  _ShenZhuangPoint = value; }
        }
        public bool ShenZhuangPointSpecified
        {
            get { int temp = ShenZhuangPoint;  return ShenZhuangPointHasVal; }
        }

        private bool ShenKuMoneyHasVal = false;
        public int _ShenKuMoney;
        /// <summary>
        /// Field 59, key 0xD8 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"ShenKuMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShenKuMoney
        {
            get { return _ShenKuMoney; }
            set { ShenKuMoneyHasVal = true; _ShenKuMoney = value; }
        }
        public bool ShenKuMoneySpecified
        {
            get { int temp = ShenKuMoney; return ShenKuMoneyHasVal; }
        }

        private bool JiLingWuHunNewPointHasVal = false;
        public int _JiLingWuHunNewPoint;
        /// <summary>
        /// Field 60, key 0xE0 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"JiLingWuHunNewPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JiLingWuHunNewPoint
        {
            get { return _JiLingWuHunNewPoint; }
            set { JiLingWuHunNewPointHasVal = true; _JiLingWuHunNewPoint = value; }
        }
        public bool JiLingWuHunNewPointSpecified
        {
            get { int temp = JiLingWuHunNewPoint;  return JiLingWuHunNewPointHasVal; }
        }

        private bool ShenYuMoneyHasVal = false;
        public int _ShenYuMoney;
        /// <summary>
        /// Field 61, key 0xE8 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"ShenYuMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShenYuMoney
        {
            get { return _ShenYuMoney; }
            set {ShenYuMoneyHasVal = true;  _ShenYuMoney = value; }
        }
        public bool ShenYuMoneySpecified
        {
            get { int temp = ShenYuMoney;  return ShenYuMoneyHasVal; }
        }

        private bool ShenYuPVPPointHasVal = false;
        public int _ShenYuPVPPoint;
        /// <summary>
        /// Field 62, key 0xF0 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"ShenYuPVPPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShenYuPVPPoint
        {
            get { return _ShenYuPVPPoint; }
            set { ShenYuPVPPointHasVal = true; _ShenYuPVPPoint = value; }
        }
        public bool ShenYuPVPPointSpecified
        {
            get { int temp = ShenYuPVPPoint;  return ShenYuPVPPointHasVal; }
        }

        private bool StarCraftMenPiaoHasVal = false;
        public int _StarCraftMenPiao;
        /// <summary>
        /// Field 63, key 0xF8 0x03.
        /// </summary>
        [ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"StarCraftMenPiao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StarCraftMenPiao
        {
            get { return _StarCraftMenPiao; }
            set {StarCraftMenPiaoHasVal = true;  _StarCraftMenPiao = value; }
        }
        public bool StarCraftMenPiaoSpecified
        {
            get { int temp = StarCraftMenPiao;  return StarCraftMenPiaoHasVal; }
        }

        private bool CangLingJingShiHasVal = false;
        public int _CangLingJingShi;
        /// <summary>
        /// Field 64, key 0x80 0x04, since 512 is 4 × 128.
        /// </summary>
        [ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"CangLingJingShi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CangLingJingShi
        {
            get { return _CangLingJingShi; }
            set { CangLingJingShiHasVal = true; _CangLingJingShi = value; }
        }
        public bool CangLingJingShiSpecified
        {
            get { int temp = CangLingJingShi;  return CangLingJingShiHasVal; }
        }

        private bool OldGodItemPointHasVal = false;
        public int _OldGodItemPoint;
        /// <summary>
        /// Field 65, key 0x88 0x04.
        /// </summary>
        [ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"OldGodItemPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OldGodItemPoint
        {
            get { return _OldGodItemPoint; }
            set {OldGodItemPointHasVal = true;  _OldGodItemPoint = value; }
        }
        public bool OldGodItemPointSpecified
        {
            get { int temp = OldGodItemPoint;  return OldGodItemPointHasVal; }
        }

        private bool OldGodDiamondPointHasVal = false;
        public int _OldGodDiamondPoint;
        /// <summary>
        /// Field 66, key 0x90 0x04.
        /// </summary>
        [ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"OldGodDiamondPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OldGodDiamondPoint
        {
            get { return _OldGodDiamondPoint; }
            set { OldGodDiamondPointHasVal = true; _OldGodDiamondPoint = value; }
        }
        public bool OldGodDiamondPointSpecified
        {
            get { int temp = OldGodDiamondPoint;  return OldGodDiamondPointHasVal; }
        }


        private bool ZaldaRaMoneyHasVal = false;
        public long _ZaldaRaMoney;
        /// <summary>
        /// Field 67, key 0x98 0x04. After field 32, this is the only long member, so it accepts
        /// values past the int range that its int neighbours cannot hold.
        /// </summary>
        [ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"ZaldaRaMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ZaldaRaMoney
        {
            get { return _ZaldaRaMoney; }
            set { ZaldaRaMoneyHasVal = true; _ZaldaRaMoney = value; }
        }
        public bool ZaldaRaMoneySpecified
        {
            get { long temp = ZaldaRaMoney; return ZaldaRaMoneyHasVal; }
        }

        private bool PrayPointHasVal = false;
        public int _PrayPoint;
        /// <summary>
        /// Field 68, key 0xA0 0x04.
        /// </summary>
        [ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"PrayPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PrayPoint
        {
            get { return _PrayPoint; }
            set { PrayPointHasVal = true; _PrayPoint = value; }
        }
        public bool PrayPointSpecified
        {
            get { int temp = PrayPoint; return PrayPointHasVal; }
        }

        private bool VoucherLimitHasVal = false;
        public int _VoucherLimit;
        /// <summary>
        /// Field 69, key 0xA8 0x04.
        /// </summary>
        [ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"VoucherLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VoucherLimit
        {
            get { return _VoucherLimit; }
            set {VoucherLimitHasVal = true;  _VoucherLimit = value; }
        }
        public bool VoucherLimitSpecified
        {
            get { int temp = VoucherLimit;  return VoucherLimitHasVal; }
        }

        private bool MoYuPointHasVal = false;
        public int _MoYuPoint;
        /// <summary>
        /// Field 70, key 0xB0 0x04, the highest number in use. A member added after it needs a
        /// number not already taken, such as 71 with key 0xB8 0x04; reusing any of 1 to 70 would
        /// make peers built on different definitions misread each other's bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"MoYuPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MoYuPoint
        {
            get { return _MoYuPoint; }
            set {MoYuPointHasVal = true;  _MoYuPoint = value; }
        }
        /// <summary>
        /// Like every ...Specified property here, it has no setter and returns the flag that
        /// MoYuPoint's setter raises.
        /// </summary>
        public bool MoYuPointSpecified
        {
            get { int temp = MoYuPoint;  return MoYuPointHasVal; }
        }
    }

}
