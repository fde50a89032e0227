/*
 * Protobuf-net contract, message number 1699, carrying a list of WELTATROChangeJobEightMissionData
 * entries as field 1, initialised empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1699)]
    [ProtoContract]
    public class GC_ChangeJob8MissionList_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<WELTATROChangeJobEightMissionData> ChangeJobMissionList = new List<WELTATROChangeJobEightMissionData>();
    }
}
