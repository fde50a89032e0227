/*
 * Records one event as a required int XingYunGuideEventId and a required bool
 * XingYunGuideEventState, each behind a setter that raises a private flag.
 */
namespace Garrevex
{
    [global::MessageAttribute(2100)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROXingYunGuideEventData
    {
        /// <summary>
        /// The setter accepts any int, including 0 and negatives.
        /// </summary>
        public int _XingYunGuideEventId;
        private bool XingYunGuideEventIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int XingYunGuideEventId
        {
            get { return _XingYunGuideEventId; }
            set { _XingYunGuideEventId = value; XingYunGuideEventIdHasVal = true; }
        }
        public bool XingYunGuideEventIdSpecified { get { { var x = XingYunGuideEventId; }
                                                      return XingYunGuideEventIdHasVal; } }
        public bool _XingYunGuideEventState;
        private bool XingYunGuideEventStateHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool XingYunGuideEventState
        {
            get { return _XingYunGuideEventState; }
            set { _XingYunGuideEventState = value; XingYunGuideEventStateHasVal = true; }
        }
        /// <summary>
        /// Returns the flag only, so an assigned false reads true and a new instance reads false;
        /// assigning _XingYunGuideEventState directly does not change it.
        /// </summary>
        public bool XingYunGuideEventStateSpecified { get { { var x = XingYunGuideEventState; }
                                                      return XingYunGuideEventStateHasVal; } }

    }
}
