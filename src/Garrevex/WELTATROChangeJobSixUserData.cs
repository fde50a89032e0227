/*
 * Wraps a list of WELTATROChangeJobSixItemData at tag 1, created empty so it is not null on a new
 * instance.
 */
namespace Garrevex
{
    [global::MessageAttribute(2102)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROChangeJobSixUserData
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROChangeJobSixItemData> ChangeJobItemList = new global::System.Collections.Generic.List<WELTATROChangeJobSixItemData>();

    }
}
