/*
 * Carries a single repeated list of WELTATROShenYuFlagData entries as protobuf field 1, which
 * starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1650)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SyncShenYuFlagData
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
            public List<WELTATROShenYuFlagData> FlagData = new List<WELTATROShenYuFlagData>();
    
    }
}
