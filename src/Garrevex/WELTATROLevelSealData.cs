/*
 * A protobuf-net message, tagged Message(2011), holding an int level and two long experience
 * values: the current amount and the portion kept beyond the cap. Each value has a setter-raised
 * Specified flag.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    [Message(2011)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROLevelSealData
    {
        private bool LevelHasVal;
        public int _Level;
        /// <summary>
        /// 等级
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { var val = Level; return LevelHasVal; } }
        /// <summary>
        /// Exp and StoreExp are longs, so totals above 2,147,483,647 still fit. They are separate
        /// fields, and nothing in this class moves amounts between them.
        /// </summary>
        private bool ExpHasVal;
        public long _Exp;
        /// <summary>
        /// 经验
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified { get { var val = Exp; return ExpHasVal; } }
        private bool StoreExpHasVal;
        public long _StoreExp;
        /// <summary>
        /// 超经验上限部分
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long StoreExp
        {
            get { return _StoreExp; }
            set { _StoreExp = value; StoreExpHasVal = true; }
        }
        public bool StoreExpSpecified { get { var val = StoreExp; return StoreExpHasVal; } }

    }
}
