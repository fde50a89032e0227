/*
 * Pairs an int AttrId with an int Rate under tags 1 and 2, and serves as the element type of
 * WELTATROLingBaoUnit.AttrList.
 */
using ProtoBuf;

namespace Garrevex
{
    // 灵宝属性信息(1998)
    [Message(1998)]
    [ProtoContract]
    public class WELTATROLingBaoAttrUnit
    {
        private bool AttrIdHasVal = false;
        public int _AttrId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int AttrId
        {
            get{ return _AttrId;}
            set { _AttrId = value;AttrIdHasVal = true; }
        }
        public bool AttrIdSpecified
        {
            get { int _v = AttrId; return AttrIdHasVal; }

        }
        private bool RateHasVal = false;
        /// <summary>
        /// Writing _Rate directly updates the value but not RateHasVal, so RateSpecified stays
        /// false until the Rate setter runs.
        /// </summary>
        public int _Rate = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Rate
        {
            get{ return _Rate;}
            set { _Rate = value;RateHasVal = true; }
        }
        public bool RateSpecified
        {
            get { int _v = Rate; return RateHasVal; }

        }
    }
}
