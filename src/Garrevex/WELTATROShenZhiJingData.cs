/*
 * Wraps a list of WELTATROShenZhiJingUnit at tag 1, created empty so a new instance does not start
 * with a null list.
 */
namespace Garrevex
{
    [global::MessageAttribute(2116)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShenZhiJingData
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROShenZhiJingUnit> ShenZhiJingUnitList = new global::System.Collections.Generic.List<WELTATROShenZhiJingUnit>();

    }
}
