/*
 * Holds a required Id and Point pair and is the element type of
 * WELTATROShenShiData.ShenShiSystemList.
 */
namespace Garrevex
{
    [global::MessageAttribute(2120)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShenShiSystemPoint
    {
        public int _Id;
        private bool IdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { { var x = Id; }
                                                      return IdHasVal; } }
        public int _Point;
        private bool PointHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
        }
        /// <summary>
        /// PointSpecified is true after any assignment through Point, including 0, and false on a
        /// new instance or when only _Point was written.
        /// </summary>
        public bool PointSpecified { get { { var x = Point; }
                                                      return PointHasVal; } }
    }
}
