/*
 * Combines a required UsedPoint int with two lists, WELTATROShenShiUnit entries at tag 2 and
 * WELTATROShenShiSystemPoint entries at tag 3.
 */
namespace Garrevex
{
    [global::MessageAttribute(2118)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShenShiData
    {
        public int _UsedPoint;
        private bool UsedPointHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int UsedPoint
        {
            get { return _UsedPoint; }
            set { _UsedPoint = value; UsedPointHasVal = true; }
        }
        public bool UsedPointSpecified { get { { var x = UsedPoint; }
                                                      return UsedPointHasVal; } }
        /// <summary>
        /// Both lists start empty and have no Specified flag; the class does not tie UsedPoint to
        /// the points held in ShenShiSystemList.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<WELTATROShenShiUnit> ShenShiUnitList = new global::System.Collections.Generic.List<WELTATROShenShiUnit>();

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public global::System.Collections.Generic.List<WELTATROShenShiSystemPoint> ShenShiSystemList = new global::System.Collections.Generic.List<WELTATROShenShiSystemPoint>();

    }
}
