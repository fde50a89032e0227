/*
 * Holds a protobuf message with a repeated int list under tag 2 and an int Time under tag 1, whose
 * Specified getter reports whether Time has been assigned through its setter.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // UC赠礼信息(1995)
    [Message(1995)]
    [ProtoContract]
    public class SMDUCGiftInfo
    {
        [ProtoMember(2)]
        public List<int> GiftId = new List<int>();
        private bool TimeHasVal = false;
        public int _Time = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Time
        {
            get{ return _Time;}
            set { _Time = value;TimeHasVal = true; }
        }
        public bool TimeSpecified
        {
            get { int _v = Time; return TimeHasVal; }

        }
    }
}
