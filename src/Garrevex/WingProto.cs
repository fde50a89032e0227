/*
 * Declares three protobuf-net message contracts, tied to message ids through MessageAttribute.
 * Every scalar follows one pattern: a public backing field, a property whose setter stores the
 * value and raises a private HasVal flag, and a read-only XSpecified property that returns that
 * flag. A scalar therefore counts as present only after its setter has run, whether the
 * deserializer or other code ran it. Repeated fields are plain lists created at construction, so
 * they are never null on a fresh instance and carry no presence flag.
 */
namespace Garrevex
{
    /// <summary>
    /// Message id 1923. Id and ExpireTime are required; the three level fields are optional and
    /// stay 0 while unspecified.
    /// </summary>
    [global::MessageAttribute(1923)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROWingUnit
    {
        /// <summary>
        /// IdHasVal starts false and only the Id setter raises it. Nothing lowers it again, so once
        /// Id has been assigned, IdSpecified stays true.
        /// </summary>
        private bool IdHasVal;
        public int _Id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }

        /// <summary>
        /// The discard reads Id, but only the flag decides the result. A fresh unit has Id 0 and
        /// IdSpecified false; after Id = 0 the value is still 0 but IdSpecified is true.
        /// </summary>
        public bool IdSpecified { get { _ = Id; return IdHasVal; } }

        private bool ExpireTimeHasVal;
        /// <summary>
        /// A long, so the value is not limited to the 32-bit range.
        /// </summary>
        public long _ExpireTime;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long ExpireTime
        {
            get { return _ExpireTime; }
            set { _ExpireTime = value; ExpireTimeHasVal = true; }
        }

        public bool ExpireTimeSpecified { get { _ = ExpireTime; return ExpireTimeHasVal; } }

        /// <summary>
        /// Writing _LevelUpId directly skips the setter, so LevelUpIdSpecified stays false even
        /// though the field now holds a value.
        /// </summary>
        private bool LevelUpIdHasVal;
        public int _LevelUpId;

        /// <summary>
        /// Optional: check LevelUpIdSpecified before treating 0 as a real id.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int LevelUpId
        {
            get { return _LevelUpId; }
            set { _LevelUpId = value; LevelUpIdHasVal = true; }
        }

        public bool LevelUpIdSpecified { get { _ = LevelUpId; return LevelUpIdHasVal; } }

        /// <summary>
        /// SmallLevel and SmallTotalLevel are independent optional tags. Nothing here checks one
        /// against the other.
        /// </summary>
        private bool SmallLevelHasVal;
        public int _SmallLevel;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int SmallLevel
        {
            get { return _SmallLevel; }
            set { _SmallLevel = value; SmallLevelHasVal = true; }
        }

        public bool SmallLevelSpecified { get { _ = SmallLevel; return SmallLevelHasVal; } }

        private bool SmallTotalLevelHasVal;
        public int _SmallTotalLevel;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public int SmallTotalLevel
        {
            get { return _SmallTotalLevel; }
            set { _SmallTotalLevel = value; SmallTotalLevelHasVal = true; }
        }

        public bool SmallTotalLevelSpecified { get { _ = SmallTotalLevel; return SmallTotalLevelHasVal; } }
    }

    /// <summary>
    /// Message id 1924, a list of names only. Null entries are not filtered here.
    /// </summary>
    [global::MessageAttribute(1924)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROWarehouseData
    {
        /// <summary>
        /// The list exists from construction, so code can add names without a null check.
        /// Protobuf-net appends decoded entries to whatever the list already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<string> Name = new global::System.Collections.Generic.List<string>();
    }

    /// <summary>
    /// Message id 1925, quiz results. Every scalar field is required; AnswerNum is a repeated list
    /// that may arrive empty.
    /// </summary>
    [global::MessageAttribute(1925)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ActivityData
    {
        /// <summary>
        /// AnswerOne and AnswerTwo are separate required ints with their own flags. Setting one
        /// does not mark the other.
        /// </summary>
        private bool AnswerOneHasVal;
        public int _AnswerOne;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int AnswerOne
        {
            get { return _AnswerOne; }
            set { _AnswerOne = value; AnswerOneHasVal = true; }
        }

        public bool AnswerOneSpecified { get { _ = AnswerOne; return AnswerOneHasVal; } }

        private bool AnswerTwoHasVal;
        public int _AnswerTwo;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int AnswerTwo
        {
            get { return _AnswerTwo; }
            set { _AnswerTwo = value; AnswerTwoHasVal = true; }
        }

        public bool AnswerTwoSpecified { get { _ = AnswerTwo; return AnswerTwoHasVal; } }

        private bool GainExpHasVal;
        /// <summary>
        /// GainExp is a long while GainMoney is an int, so exp values above the int range still
        /// fit.
        /// </summary>
        public long _GainExp;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long GainExp
        {
            get { return _GainExp; }
            set { _GainExp = value; GainExpHasVal = true; }
        }

        public bool GainExpSpecified { get { _ = GainExp; return GainExpHasVal; } }

        /// <summary>
        /// GainMoney stays an int. Changing its type would change how tag 4 is encoded for the
        /// peer.
        /// </summary>
        private bool GainMoneyHasVal;
        public int _GainMoney;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int GainMoney
        {
            get { return _GainMoney; }
            set { _GainMoney = value; GainMoneyHasVal = true; }
        }

        public bool GainMoneySpecified { get { _ = GainMoney; return GainMoneyHasVal; } }

        private bool CorrectAnswerNumHasVal;
        public int _CorrectAnswerNum;

        /// <summary>
        /// CorrectAnswerNum is stored as sent. It is not derived from or checked against any other
        /// field in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int CorrectAnswerNum
        {
            get { return _CorrectAnswerNum; }
            set { _CorrectAnswerNum = value; CorrectAnswerNumHasVal = true; }
        }

        public bool CorrectAnswerNumSpecified { get { _ = CorrectAnswerNum; return CorrectAnswerNumHasVal; } }

        private bool ActivityScoreHasVal;
        public int _ActivityScore;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int ActivityScore
        {
            get { return _ActivityScore; }
            set { _ActivityScore = value; ActivityScoreHasVal = true; }
        }

        public bool ActivityScoreSpecified { get { _ = ActivityScore; return ActivityScoreHasVal; } }

        private bool RankHasVal;
        public int _Rank;

        /// <summary>
        /// Rank is required here, so a Rank of 0 is a real value whenever RankSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; RankHasVal = true; }
        }

        public bool RankSpecified { get { _ = Rank; return RankHasVal; } }

        /// <summary>
        /// Repeated field; its length is not tied to CorrectAnswerNum or to any other field here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public global::System.Collections.Generic.List<int> AnswerNum = new global::System.Collections.Generic.List<int>();

        private bool LevelHasVal;
        public int _Level;

        /// <summary>
        /// Level takes tag 9, after the list at tag 8. The tag numbers, not the order of
        /// declaration, fix each field's identity on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        /// <summary>
        /// LevelSpecified reports only whether the Level setter has run. It says nothing about
        /// whether the value is in any range.
        /// </summary>
        public bool LevelSpecified { get { _ = Level; return LevelHasVal; } }
    }
}
