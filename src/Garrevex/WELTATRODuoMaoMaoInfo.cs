/*
 * Holds three int ids for one spawn-point entry on tags 1 to 3. Each id is wrapped so its
 * Specified property reports whether its setter has run, either from code or during decoding.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Message 2009 is one entry of WELTATROGuildDuoMaoMaoData.GroupPointList, serialized as a repeated
    /// field 5 there.
    /// </summary>
    [Message(2009)]
    [ProtoBuf.ProtoContract()]
    public class WELTATRODuoMaoMaoInfo
    {
        /// <summary>
        /// A new entry starts with all three ids at 0 and all three flags false until each setter
        /// runs.
        /// </summary>
        private bool GroupPointIdHasVal;
        public int _GroupPointId;
        /// <summary>
        /// 当前刷出组id
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int GroupPointId
        {
            get { return _GroupPointId; }
            set { _GroupPointId = value; GroupPointIdHasVal = true; }
        }
        public bool GroupPointIdSpecified { get { var val = GroupPointId; return GroupPointIdHasVal; } }
        /// <summary>
        /// Decoding a list entry runs this setter, so an entry received with GroupPointObjId equal
        /// to 0 still reports GroupPointObjIdSpecified as true.
        /// </summary>
        private bool GroupPointObjIdHasVal;
        public int _GroupPointObjId;
        /// <summary>
        /// 上次的偏移位置
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int GroupPointObjId
        {
            get { return _GroupPointObjId; }
            set { _GroupPointObjId = value; GroupPointObjIdHasVal = true; }
        }
        public bool GroupPointObjIdSpecified { get { var val = GroupPointObjId; return GroupPointObjIdHasVal; } }
        /// <summary>
        /// IndexId follows the same pattern on tag 3. Writing _IndexId directly bypasses the flag.
        /// </summary>
        private bool IndexIdHasVal;
        public int _IndexId;
        // 当前刷出角色在此组咕咕中的id
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int IndexId
        {
            get { return _IndexId; }
            set { _IndexId = value; IndexIdHasVal = true; }
        }
        public bool IndexIdSpecified { get { var val = IndexId; return IndexIdHasVal; } }

    }
}
