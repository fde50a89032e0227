/*
 * Holds a required int pair, id and num, each behind a setter that records assignment in a private
 * flag read by the matching Specified property.
 */
namespace Garrevex
{
    /// <summary>
    /// Message type tagged 2115. It is one entry in WELTATROItemCreatLimitList.listitem.
    /// </summary>
    [global::MessageAttribute(2115)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROItemCreatLimit
    {
        /// <summary>
        /// Assigning _id or _num directly stores the value without raising idHasVal or numHasVal,
        /// so idSpecified and numSpecified still return false.
        /// </summary>
        public int _id;
        private bool idHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int id
        {
            get { return _id; }
            set { _id = value; idHasVal = true; }
        }
        public bool idSpecified { get { { var x = id; }
                                                      return idHasVal; } }
        public int _num;
        private bool numHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int num
        {
            get { return _num; }
            set { _num = value; numHasVal = true; }
        }
        public bool numSpecified { get { { var x = num; }
                                                      return numHasVal; } }

    }
}
