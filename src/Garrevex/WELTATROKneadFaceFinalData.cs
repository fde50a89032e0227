/*
 * Stores a finished face as a protobuf-net message, tagged Message(2022). It has three repeated
 * lists for mesh vertices, normals and bone weights, seven int style ids on tags 4 to 10, and a
 * repeated int parameter list on tag 11. The lists start empty, and nothing in the class ties
 * their lengths together, so a vertex list and a normal list of different sizes decode without
 * error. Decoding into an instance that already holds items appends to its lists rather than
 * replacing them.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    [Message(2022)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROKneadFaceFinalData
    {
        /// <summary>
        /// 面部网格顶点
        /// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<WELTATROKneadFaceMeshVector> MeshVertices = new List<WELTATROKneadFaceMeshVector>();
        /// <summary>
        /// 面部网格法线
        /// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<WELTATROKneadFaceMeshVector> MeshNormals = new List<WELTATROKneadFaceMeshVector>();
        /// <summary>
        /// 面部网格骨骼权重
        /// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<WELTATROKneadFaceMeshBoneWeight> MeshBoneWeights = new List<WELTATROKneadFaceMeshBoneWeight>();
        /// <summary>
        /// Unlike the mesh messages, the style ids are marked IsRequired = false. A decoded message
        /// without tag 4 leaves EyeBrowId at 0 and EyeBrowIdSpecified false, because the setter
        /// never runs.
        /// </summary>
        private bool EyeBrowIdHasVal;
        public int _EyeBrowId;
        /// <summary>
        /// 眉毛样式ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int EyeBrowId
        {
            get { return _EyeBrowId; }
            set { _EyeBrowId = value; EyeBrowIdHasVal = true; }
        }
        public bool EyeBrowIdSpecified { get { var val = EyeBrowId; return EyeBrowIdHasVal; } }
        private bool TattoIdHasVal;
        public int _TattoId;
        /// <summary>
        /// 刺青ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int TattoId
        {
            get { return _TattoId; }
            set { _TattoId = value; TattoIdHasVal = true; }
        }
        public bool TattoIdSpecified { get { var val = TattoId; return TattoIdHasVal; } }
        /// <summary>
        /// PupilColor is a single int rather than a UnityEngine Color, so it travels as one varint.
        /// </summary>
        private bool PupilColorHasVal;
        public int _PupilColor;
        /// <summary>
        /// 眼珠颜色
        /// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int PupilColor
        {
            get { return _PupilColor; }
            set { _PupilColor = value; PupilColorHasVal = true; }
        }
        public bool PupilColorSpecified { get { var val = PupilColor; return PupilColorHasVal; } }
        private bool LipIdHasVal;
        public int _LipId;
        /// <summary>
        /// 嘴唇样式ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int LipId
        {
            get { return _LipId; }
            set { _LipId = value; LipIdHasVal = true; }
        }
        public bool LipIdSpecified { get { var val = LipId; return LipIdHasVal; } }
        /// <summary>
        /// HairId follows the same optional pattern. Setting it to 0 in code still raises
        /// HairIdHasVal.
        /// </summary>
        private bool HairIdHasVal;
        public int _HairId;
        /// <summary>
        /// 发型ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int HairId
        {
            get { return _HairId; }
            set { _HairId = value; HairIdHasVal = true; }
        }
        public bool HairIdSpecified { get { var val = HairId; return HairIdHasVal; } }
        private bool EyeIdHasVal;
        public int _EyeId;
        /// <summary>
        /// 眼睛样式ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int EyeId
        {
            get { return _EyeId; }
            set { _EyeId = value; EyeIdHasVal = true; }
        }
        public bool EyeIdSpecified { get { var val = EyeId; return EyeIdHasVal; } }
        /// <summary>
        /// FacePrefabId ends the optional ids on tag 10, and FaceParam follows on tag 11, so a new
        /// member needs tag 12 or higher to avoid a clash.
        /// </summary>
        private bool FacePrefabIdHasVal;
        public int _FacePrefabId;
        /// <summary>
        /// 面部预置的ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int FacePrefabId
        {
            get { return _FacePrefabId; }
            set { _FacePrefabId = value; FacePrefabIdHasVal = true; }
        }
        public bool FacePrefabIdSpecified { get { var val = FacePrefabId; return FacePrefabIdHasVal; } }
        /// <summary>
        /// 全部数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(11)]
		public List<int> FaceParam = new List<int>();

    }
}
