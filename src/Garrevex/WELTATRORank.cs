using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATRORank is the top level of the ranking data, which nests as containers, then groups, then
    /// units.
    /// </summary>
    [global::MessageAttribute((ushort)1893)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORank
    {
        /// <summary>
        /// The element type name is spelled WELTATRORankConatiner in both the class and the TypeName.
        /// Both must stay identical for the contract to resolve.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATRORankConatiner> RankContainer = new global::System.Collections.Generic.List<WELTATRORankConatiner>();

    }
    [global::MessageAttribute((ushort)1894)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORankConatiner
    {
        /// <summary>
        /// The only field uses tag 2. Tag 1 is unused in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<WELTATRORankGroup> RankGroup = new global::System.Collections.Generic.List<WELTATRORankGroup>();
    }

    [global::MessageAttribute((ushort)1895)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORankGroup
    {
        /// <summary>
        /// GroupId is sent only after its setter runs. An assigned GroupId of 0 is still sent.
        /// </summary>
        private bool GroupIdHasVal = false;
        public int _GroupId = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int GroupId
        {
            get => _GroupId;
            set
            {
                _GroupId = value;
                GroupIdHasVal = true;
            }
        }
        public bool GroupIdSpecified => GroupIdHasVal;

        /// <summary>
        /// Units within a group keep the order they were added. Nothing here sorts them or removes
        /// duplicates.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<WELTATRORankUnit> RankList = new global::System.Collections.Generic.List<WELTATRORankUnit>();

    }
}
