/*
 * Protobuf contract carrying one repeated int list at field 1, which is empty but non-null by
 * default.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1505)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WarPetCompoundRet
    {

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<int> ItemIdList = new List<int>();

    }
}
