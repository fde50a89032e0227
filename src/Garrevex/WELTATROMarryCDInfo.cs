/*
 * Records a long Guid and a long Time under tags 1 and 2, each with a flag that its setter raises
 * and its Specified getter returns.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
    // 姻缘CD信息(2001)
    [Message(2001)]
    [ProtoContract]
    public class WELTATROMarryCDInfo
    {
        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get{ return _Guid;}
            set { _Guid = value;GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { long _v = Guid; return GuidHasVal; }

        }
        private bool TimeHasVal = false;
        /// <summary>
        /// Time is long here, while SMDUCGiftInfo.Time is int, so the two are not interchangeable
        /// without a narrowing cast.
        /// </summary>
        public long _Time = default(long);
        [ProtoMember(2, IsRequired = true)]
        public long Time
        {
            get{ return _Time;}
            set { _Time = value;TimeHasVal = true; }
        }
        public bool TimeSpecified
        {
            get { long _v = Time; return TimeHasVal; }

        }
    }
}
