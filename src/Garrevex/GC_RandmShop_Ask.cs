/*
 * Protobuf-net message with an integer ReqType under tag 1 and two lists of WELTATRORandomShopData
 * under tags 2 and 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(120)]
    [ProtoContract]
    public class GC_RandmShop_Ask
    {
        private bool ReqTypeHasVal;
        public int _ReqType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ReqType
        {
            get { return _ReqType; }
            set
            {
                this._ReqType = value;
                ReqTypeHasVal = true;
            }
        }
        public bool ReqTypeSpecified
        {
            get
            {
                int _ = this.ReqType;
                return ReqTypeHasVal;
            }
        }

        /// <summary>
        /// The field shares its name with its element type. Both lists start empty and have no
        /// presence flag, so an absent list reads as empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATRORandomShopData> WELTATRORandomShopData = new List<WELTATRORandomShopData>();

        [global::ProtoBuf.ProtoMember(3)]
        public List<WELTATRORandomShopData> PurchaseInfo = new List<WELTATRORandomShopData>();

    }
}
