/*
 * A protobuf-net message, tagged Message(2010), holding an int id, a long end time and an int
 * state. Each value sits behind a setter that marks it as specified.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    [Message(2010)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROGlobalLevelSealData
    {
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 封印ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { var val = Id; return IdHasVal; } }
        /// <summary>
        /// EndTime is a long while the id and state are ints, so it holds 64-bit values. This class
        /// does not fix its unit.
        /// </summary>
        private bool EndTimeHasVal;
        public long _EndTime;
        /// <summary>
        /// 结束时间
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; EndTimeHasVal = true; }
        }
        public bool EndTimeSpecified { get { var val = EndTime; return EndTimeHasVal; } }
        /// <summary>
        /// State is a bare int with no enum attached here, so any int value decodes without a
        /// check.
        /// </summary>
        private bool StateHasVal;
        public int _State;
        /// <summary>
        /// 封印全局状态
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int State
        {
            get { return _State; }
            set { _State = value; StateHasVal = true; }
        }
        public bool StateSpecified { get { var val = State; return StateHasVal; } }

    }
}
