/*
 * Holds a required int ActiveTime and a required int Level; neither field refers to another
 * message.
 */
namespace Garrevex
{
    [global::MessageAttribute(2111)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShouHuanXiData
    {
        /// <summary>
        /// ActiveTime is an int, not a long like NoticeTime in BaoLunDrawNotice, so it cannot
        /// exceed int.MaxValue.
        /// </summary>
        public int _ActiveTime;
        private bool ActiveTimeHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ActiveTime
        {
            get { return _ActiveTime; }
            set { _ActiveTime = value; ActiveTimeHasVal = true; }
        }
        /// <summary>
        /// Reports the setter flag only; direct writes to _ActiveTime leave it false.
        /// </summary>
        public bool ActiveTimeSpecified { get { { var x = ActiveTime; }
                                                      return ActiveTimeHasVal; } }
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
