using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Message 2014 is one entry of WELTATROZhuanJingData.UnitList. Duplicate Ids in that list are not
    /// rejected here.
    /// </summary>
    [Message(2014)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROZhuanJingUnitData
    {
        /// <summary>
        /// Field 1 is required. An unset Id still reads 0, and IdSpecified stays false.
        /// </summary>
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 转晶ID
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

    }
}
