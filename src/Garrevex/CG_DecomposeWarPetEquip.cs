/*
 * Carries a list of long identifiers as repeated protobuf field 1, which starts empty; an empty
 * list writes nothing.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1511)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_DecomposeWarPetEquip
    {

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> DecomposeList = new List<long>();

    }
}
