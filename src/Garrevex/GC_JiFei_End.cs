/*
 * Protobuf-net message with ObjId under tag 1 and two floats, CurPosX and CurPosZ, under tags 3
 * and 4; each member's setter raises a private presence flag that its Specified property returns.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(124)]
    [ProtoContract]
    public class GC_JiFei_End
    {
        private bool ObjIdHasVal;
        public int _ObjId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            set
            {
                this._ObjId = value;
                ObjIdHasVal = true;
            }
        }
        /// <summary>
        /// False until ObjId is assigned through its property.
        /// </summary>
        public bool ObjIdSpecified
        {
            get
            {
                int _ = this.ObjId;
                return ObjIdHasVal;
            }
        }
        /// <summary>
        /// The float members use tags 3 and 4, not 2 and 3; these numbers are what the wire format
        /// keys on, so they must stay as they are to match the peer.
        /// </summary>
        private bool CurPosXHasVal;
        public float _CurPosX;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float CurPosX
        {
            get { return _CurPosX; }
            set
            {
                this._CurPosX = value;
                CurPosXHasVal = true;
            }
        }
        public bool CurPosXSpecified
        {
            get
            {
                float _ = this.CurPosX;
                return CurPosXHasVal;
            }
        }
        private bool CurPosZHasVal;
        public float _CurPosZ;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float CurPosZ
        {
            get { return _CurPosZ; }
            set
            {
                this._CurPosZ = value;
                CurPosZHasVal = true;
            }
        }
        public bool CurPosZSpecified
        {
            get
            {
                float _ = this.CurPosZ;
                return CurPosZHasVal;
            }
        }

    }
}
