/*
 * Protobuf contract of five optional int fields at numbers 1 to 5. Each sits behind a setter that
 * stores the value and raises a private has-value flag. The flags let a reader tell a field
 * explicitly set to 0 from one never sent, and nothing in the class lowers them once raised.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1527)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SyncBattlefield
    {

        /// <summary>
        /// BattleCamp has the same field number and type as in CG_SelectBattleCamp and
        /// GC_BattlefieldCampData.
        /// </summary>
        public int _BattleCamp;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int BattleCamp
        {
            get { return _BattleCamp; }
            set
            {
                _BattleCamp = value;
                BattleCampHasVal = true;
            }
        }
        private bool BattleCampHasVal;
        public bool BattleCampSpecified => BattleCampHasVal;

        public int _RedNum;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int RedNum
        {
            get { return _RedNum; }
            set
            {
                _RedNum = value;
                RedNumHasVal = true;
            }
        }
        private bool RedNumHasVal;
        /// <summary>
        /// Example: RedNum = 0 makes this true and a default instance makes it false, yet both read
        /// RedNum as 0.
        /// </summary>
        public bool RedNumSpecified => RedNumHasVal;

        public int _BlueNum;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int BlueNum
        {
            get { return _BlueNum; }
            set
            {
                _BlueNum = value;
                BlueNumHasVal = true;
            }
        }
        private bool BlueNumHasVal;
        public bool BlueNumSpecified => BlueNumHasVal;

        /// <summary>
        /// As with every field here, writing the public backing field directly skips the flag.
        /// </summary>
        public int _CollectNum;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int CollectNum
        {
            get { return _CollectNum; }
            set
            {
                _CollectNum = value;
                CollectNumHasVal = true;
            }
        }
        private bool CollectNumHasVal;
        public bool CollectNumSpecified => CollectNumHasVal;

        public int _SeniorCollectNum;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public int SeniorCollectNum
        {
            get { return _SeniorCollectNum; }
            set
            {
                _SeniorCollectNum = value;
                SeniorCollectNumHasVal = true;
            }
        }
        private bool SeniorCollectNumHasVal;
        /// <summary>
        /// Read-only, so the flag can be raised only through the SeniorCollectNum setter.
        /// </summary>
        public bool SeniorCollectNumSpecified => SeniorCollectNumHasVal;
    }
}
