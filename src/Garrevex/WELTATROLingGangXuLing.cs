/*
 * Pairs an int list at tag 1, created empty, with a required LingWuCount at tag 2.
 */
namespace Garrevex
{
    [global::MessageAttribute(2106)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROLingGangXuLing
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<int> XuLingList = new global::System.Collections.Generic.List<int>();
        public int _LingWuCount;
        private bool LingWuCountHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int LingWuCount
        {
            get { return _LingWuCount; }
            set { _LingWuCount = value; LingWuCountHasVal = true; }
        }
        /// <summary>
        /// Reports only whether the setter has run, so a LingWuCount of 0 set through the property
        /// reads true.
        /// </summary>
        public bool LingWuCountSpecified { get { { var x = LingWuCount; }
                                                      return LingWuCountHasVal; } }

    }
}
