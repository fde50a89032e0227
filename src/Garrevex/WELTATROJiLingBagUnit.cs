/*
 * Holds a required Id and Num pair and is the element type of WELTATROJiLingData.JiLingBagList at
 * tag 10.
 */
namespace Garrevex
{
    [global::MessageAttribute(2108)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROJiLingBagUnit
    {
        public int _Id;
        private bool IdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Returns the flag raised by the Id setter, so an Id of 0 that was assigned reads true
        /// while a fresh instance reads false.
        /// </summary>
        public bool IdSpecified { get { { var x = Id; }
                                                      return IdHasVal; } }
        public int _Num;
        private bool NumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; NumHasVal = true; }
        }
        public bool NumSpecified { get { { var x = Num; }
                                                      return NumHasVal; } }

    }
}
