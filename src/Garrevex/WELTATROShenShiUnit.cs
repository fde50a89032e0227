/*
 * Holds a required Id and Level pair and is the element type of
 * WELTATROShenShiData.ShenShiUnitList at tag 2.
 */
namespace Garrevex
{
    [global::MessageAttribute(2119)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShenShiUnit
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
        /// <summary>
        /// Each setter raises only its own flag, so setting Level alone leaves IdSpecified false
        /// and Id still reads 0.
        /// </summary>
        public int _Level;
        private bool LevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { { var x = Level; }
                                                      return LevelHasVal; } }
    }
}
