/*
 * A protobuf-net message, tagged Message(2007), describing one unit by an int id, level and step
 * on tags 1 to 3, each with a setter-raised Specified flag. It also nests an enum that is not a
 * serialized member.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    [Message(2007)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROShengLingUnit
    {
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 铸灵焰
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { var val = Id; return IdHasVal; } }
        private bool LevelHasVal;
        public int _Level;
        /// <summary>
        /// 等级
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { var val = Level; return LevelHasVal; } }
        /// <summary>
        /// Step is separate from Level, and setting one never raises the other's flag.
        /// </summary>
        private bool StepHasVal;
        public int _Step;
        /// <summary>
        /// 阶位
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Step
        {
            get { return _Step; }
            set { _Step = value; StepHasVal = true; }
        }
        public bool StepSpecified { get { var val = Step; return StepHasVal; } }

        /// <summary>
        /// Seal ids (Id): 1 to 3 are the outer ring, 4 and up the inner ring.
        /// </summary>
        public enum ShengLingIndex
        {
            /// <summary>
            /// The enum starts at 3 and has no members for 0 to 2, so casting an Id of 1 or 2 to
            /// ShengLingIndex gives an unnamed value, and Enum.IsDefined returns false for it.
            /// </summary>
            Index3 = 3,
            Index4 = 4,
            Index5 = 5,
            Index6 = 6,
        }
    }
}
