/*
 * Two protobuf contracts with the same shape, each holding a list of WELTATROFirstRechargeData
 * under tag 1 and registered under separate MessageType ids. The lists start empty rather than
 * null.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [ProtoContract]
    [Message((ushort)MessageType.CG_FIRSTRECHARGEDATA)]
    public class CG_FirstRechargeData
    {
        [ProtoMember(1)]
        public List<WELTATROFirstRechargeData> FirstRechargeList = new List<WELTATROFirstRechargeData>();
    }
    [ProtoContract]
    [Message((ushort)MessageType.GC_FIRSTRECHARGEDATA)]
    public class GC_FirstRechargeData
    {
        [ProtoMember(1)]
        public List<WELTATROFirstRechargeData> FirstRechargeList = new List<WELTATROFirstRechargeData>();
    }
}
