/*
 * Protobuf-net contract, message number 1700, with two int lists, BossIdList and BossStateList;
 * nothing here ties their lengths together.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1700)]
    [ProtoContract]
    public class GC_SyncChangeJob8Data_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<int> BossIdList = new List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<int> BossStateList = new List<int>();
    }
}
