/*
 * Groups WELTATROItemCreatLimit entries at tag 1 with a required string getDate at tag 2.
 */
namespace Garrevex
{
    [global::MessageAttribute(2113)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROItemCreatLimitList
    {
        /// <summary>
        /// Created empty, so a new instance has a usable list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROItemCreatLimit> listitem = new global::System.Collections.Generic.List<WELTATROItemCreatLimit>();

        public string _getDate;
        private bool getDateHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public string getDate
        {
            get { return _getDate; }
            set { _getDate = value; getDateHasVal = true; }
        }
        /// <summary>
        /// False both when getDate was never set and when it was set to null.
        /// </summary>
        public bool getDateSpecified { get { return getDate != null && getDateHasVal; } }
    }
}
