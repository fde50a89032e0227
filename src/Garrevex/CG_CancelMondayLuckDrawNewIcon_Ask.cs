/*
 * Defines protobuf-net message 1307 with two optional ints, RewardType at tag 1 and ItemID at tag
 * 2; each setter raises its own flag.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1307)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CancelMondayLuckDrawNewIcon_Ask
    {
        private bool RewardTypeHasVal;
        public int _RewardType;
        private bool ItemIDHasVal;
        public int _ItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RewardType
        {
            get { return _RewardType; }
            set
            {
                _RewardType = value;
                RewardTypeHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net reads this Specified property to decide whether to write RewardType, so an
        /// unassigned value is left off the wire and a reader sees 0.
        /// </summary>
        public bool RewardTypeSpecified => this.RewardType.ToString() != null && RewardTypeHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ItemID
        {
            get { return _ItemID; }
            set
            {
                _ItemID = value;
                ItemIDHasVal = true;
            }
        }
        public bool ItemIDSpecified => this.ItemID.ToString() != null && ItemIDHasVal;
    }
}
