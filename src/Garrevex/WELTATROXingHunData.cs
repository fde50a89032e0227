using Garrevex;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Message 2012 has tags 1, 2, 4 on the scalars, with 3 going to XingHunUnitList. SelectId is
    /// therefore field 4 even though it comes before the list.
    /// </summary>
    [Message(2012)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROXingHunData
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
        private bool ExpHasVal;
        /// <summary>
        /// Exp is an int here, unlike the long Exp in WELTATROLevelSealData. The same name does not mean
        /// the same range.
        /// </summary>
        public int _Exp;
        /// <summary>
        /// 经验
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified { get { var val = Exp; return ExpHasVal; } }
        /// <summary>
        /// Nothing here checks that SelectId appears in XingHunUnitList. Any int is stored.
        /// </summary>
        private bool SelectIdHasVal;
        public int _SelectId;
        /// <summary>
        /// 选中的星魂ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SelectId
        {
            get { return _SelectId; }
            set { _SelectId = value; SelectIdHasVal = true; }
        }
        public bool SelectIdSpecified { get { var val = SelectId; return SelectIdHasVal; } }
        /// <summary>
        /// 星魂列表
        /// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<int> XingHunUnitList = new List<int>();

    }
}
