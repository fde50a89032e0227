/*
 * Defines two protobuf-net messages for mesh data: a vector of three floats, and a skin record of
 * four float weights plus four int bone indices. Both use the same pattern for every member: a
 * public backing field, a private HasVal flag, a property whose setter stores the value and raises
 * the flag, and a read-only Specified property that returns the flag. protobuf-net reads and
 * writes the properties by their ProtoMember tags, so decoding a message runs the setters and
 * marks each member it receives. A member that was never set keeps its default of 0 with its flag
 * false.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tagged Message(2023). WELTATROKneadFaceFinalData uses lists of this type for both vertex
    /// positions and normals, so a single instance can be either one.
    /// </summary>
    [Message(2023)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROKneadFaceMeshVector
    {
        /// <summary>
        /// False on a new instance and raised only by the x setter, so it tells an x set to 0 apart
        /// from an x never set. Nothing in the class lowers it again.
        /// </summary>
        private bool xHasVal;
        /// <summary>
        /// Writing _x directly stores the number but leaves xHasVal false, so xSpecified still
        /// reports x as unset.
        /// </summary>
        public float _x;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float x
        {
            get { return _x; }
            set { _x = value; xHasVal = true; }
        }
        /// <summary>
        /// Named to follow protobuf-net's MemberSpecified convention for x. It returns only the
        /// flag, not the coordinate.
        /// </summary>
        public bool xSpecified { get { var val = x; return xHasVal; } }
        private bool yHasVal;
        public float _y;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float y
        {
            get { return _y; }
            set { _y = value; yHasVal = true; }
        }
        public bool ySpecified { get { var val = y; return yHasVal; } }
        private bool zHasVal;
        public float _z;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float z
        {
            get { return _z; }
            set { _z = value; zHasVal = true; }
        }
        public bool zSpecified { get { var val = z; return zHasVal; } }

    }

    /// <summary>
    /// Tagged Message(2024). WeightN pairs with BoneIndexN, the same four-slot layout that Unity's
    /// BoneWeight uses. Nothing here checks that the weights sum to 1 or that the indices fall in
    /// any range.
    /// </summary>
    [Message(2024)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROKneadFaceMeshBoneWeight
    {
        private bool Weight0HasVal;
        public float _Weight0;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float Weight0
        {
            get { return _Weight0; }
            set { _Weight0 = value; Weight0HasVal = true; }
        }
        public bool Weight0Specified { get { var val = Weight0; return Weight0HasVal; } }
        private bool Weight1HasVal;
        public float _Weight1;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float Weight1
        {
            get { return _Weight1; }
            set { _Weight1 = value; Weight1HasVal = true; }
        }
        public bool Weight1Specified { get { var val = Weight1; return Weight1HasVal; } }
        private bool Weight2HasVal;
        public float _Weight2;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float Weight2
        {
            get { return _Weight2; }
            set { _Weight2 = value; Weight2HasVal = true; }
        }
        public bool Weight2Specified { get { var val = Weight2; return Weight2HasVal; } }
        private bool Weight3HasVal;
        public float _Weight3;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public float Weight3
        {
            get { return _Weight3; }
            set { _Weight3 = value; Weight3HasVal = true; }
        }
        public bool Weight3Specified { get { var val = Weight3; return Weight3HasVal; } }
        /// <summary>
        /// The bone indices take tags 5 to 8, after the weights on tags 1 to 4. BoneIndex0 on tag 5
        /// pairs with Weight0 on tag 1.
        /// </summary>
        private bool BoneIndex0HasVal;
        public int _BoneIndex0;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int BoneIndex0
        {
            get { return _BoneIndex0; }
            set { _BoneIndex0 = value; BoneIndex0HasVal = true; }
        }
        public bool BoneIndex0Specified { get { var val = BoneIndex0; return BoneIndex0HasVal; } }
        private bool BoneIndex1HasVal;
        public int _BoneIndex1;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int BoneIndex1
        {
            get { return _BoneIndex1; }
            set { _BoneIndex1 = value; BoneIndex1HasVal = true; }
        }
        public bool BoneIndex1Specified { get { var val = BoneIndex1; return BoneIndex1HasVal; } }
        private bool BoneIndex2HasVal;
        public int _BoneIndex2;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int BoneIndex2
        {
            get { return _BoneIndex2; }
            set { _BoneIndex2 = value; BoneIndex2HasVal = true; }
        }
        public bool BoneIndex2Specified { get { var val = BoneIndex2; return BoneIndex2HasVal; } }
        private bool BoneIndex3HasVal;
        public int _BoneIndex3;
        /// <summary>
        /// 数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int BoneIndex3
        {
            get { return _BoneIndex3; }
            set { _BoneIndex3 = value; BoneIndex3HasVal = true; }
        }
        public bool BoneIndex3Specified { get { var val = BoneIndex3; return BoneIndex3HasVal; } }

    }
}
