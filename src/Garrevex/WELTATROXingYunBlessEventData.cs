/*
 * Records one event as a required int id, a required bool state and a required long
 * XingYunBuffAddTicks. Each setter stores into its public backing field and raises a private flag
 * that the matching Specified property returns. This lets the record tell a false state or 0 ticks
 * that were assigned from defaults never set.
 */
namespace Garrevex
{
    [global::MessageAttribute(2099)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROXingYunBlessEventData
    {
        public int _XingYunBlessEventId;
        private bool XingYunBlessEventIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int XingYunBlessEventId
        {
            get { return _XingYunBlessEventId; }
            set { _XingYunBlessEventId = value; XingYunBlessEventIdHasVal = true; }
        }
        public bool XingYunBlessEventIdSpecified { get { { var x = XingYunBlessEventId; }
                                                      return XingYunBlessEventIdHasVal; } }
        /// <summary>
        /// Writing _XingYunBlessEventState directly leaves the flag false.
        /// </summary>
        public bool _XingYunBlessEventState;
        private bool XingYunBlessEventStateHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool XingYunBlessEventState
        {
            get { return _XingYunBlessEventState; }
            set { _XingYunBlessEventState = value; XingYunBlessEventStateHasVal = true; }
        }
        public bool XingYunBlessEventStateSpecified { get { { var x = XingYunBlessEventState; }
                                                      return XingYunBlessEventStateHasVal; } }
        /// <summary>
        /// Held as a long; the class does not convert or check it, so any 64-bit value passes
        /// through unchanged.
        /// </summary>
        public long _XingYunBuffAddTicks;
        private bool XingYunBuffAddTicksHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long XingYunBuffAddTicks
        {
            get { return _XingYunBuffAddTicks; }
            set { _XingYunBuffAddTicks = value; XingYunBuffAddTicksHasVal = true; }
        }
        public bool XingYunBuffAddTicksSpecified { get { { var x = XingYunBuffAddTicks; }
                                                      return XingYunBuffAddTicksHasVal; } }

    }
}
