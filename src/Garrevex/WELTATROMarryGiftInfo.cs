/*
 * Holds a long ActiveTime and three bool statuses under tags 1 to 4, each with a private HasVal
 * flag raised only by its property setter. Because the statuses are bool, the Specified getters
 * are what tell an explicit false apart from a field that was never set.
 */
using ProtoBuf;

namespace Garrevex
{
    // 姻缘赠礼信息(2003)
    [Message(2003)]
    [ProtoContract]
    public class WELTATROMarryGiftInfo
    {
        private bool ActiveTimeHasVal = false;
        /// <summary>
        /// Public long backing field that stays at 0 until ActiveTime is set.
        /// </summary>
        public long _ActiveTime = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long ActiveTime
        {
            get{ return _ActiveTime;}
            set { _ActiveTime = value;ActiveTimeHasVal = true; }
        }
        public bool ActiveTimeSpecified
        {
            get { long _v = ActiveTime; return ActiveTimeHasVal; }

        }
        private bool AwardDayStatusHasVal = false;
        /// <summary>
        /// Example: a new instance has _AwardDayStatus false and AwardDayStatusSpecified false.
        /// After AwardDayStatus = false, the value is unchanged but AwardDayStatusSpecified returns
        /// true.
        /// </summary>
        public bool _AwardDayStatus = default(bool);
        [ProtoMember(2, IsRequired = true)]
        public bool AwardDayStatus
        {
            get{ return _AwardDayStatus;}
            set { _AwardDayStatus = value;AwardDayStatusHasVal = true; }
        }
        public bool AwardDayStatusSpecified
        {
            get { bool _v = AwardDayStatus; return AwardDayStatusHasVal; }

        }
        private bool ActiveStatusHasVal = false;
        public bool _ActiveStatus = default(bool);
        [ProtoMember(3, IsRequired = true)]
        public bool ActiveStatus
        {
            get{ return _ActiveStatus;}
            set { _ActiveStatus = value;ActiveStatusHasVal = true; }
        }
        public bool ActiveStatusSpecified
        {
            get { bool _v = ActiveStatus; return ActiveStatusHasVal; }

        }
        private bool FastAwardStatusHasVal = false;
        /// <summary>
        /// Assigning this field instead of FastAwardStatus leaves FastAwardStatusSpecified false.
        /// </summary>
        public bool _FastAwardStatus = default(bool);
        [ProtoMember(4, IsRequired = true)]
        public bool FastAwardStatus
        {
            get{ return _FastAwardStatus;}
            set { _FastAwardStatus = value;FastAwardStatusHasVal = true; }
        }
        public bool FastAwardStatusSpecified
        {
            get { bool _v = FastAwardStatus; return FastAwardStatusHasVal; }

        }
    }
}
