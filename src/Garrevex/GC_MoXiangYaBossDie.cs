/*
 * Protobuf message carrying a list of int boss ids under tag 1, initialised empty.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [ProtoContract]
    [Message((ushort)MessageType.GC_MOXIANGYABOSSDIE)]
    public class GC_MoXiangYaBossDie
    {
        [ProtoMember(1)]
        public List<int> BossIdList = new List<int>();
    }
}
