/*
 * Protobuf-net message with eight members: four integers (ObjId, Speed, Delay, Time) under tags 1
 * to 4 and four floats (CurPosX, CurPosZ, TarPosX, TarPosZ) under tags 5 to 8. Every member is
 * marked IsRequired and has the same three pieces: a public backing field, a private HasVal flag
 * that only the property setter raises, and a Specified property that reads that flag back. The
 * flags are independent, so a sender must assign each member through its property for all eight
 * Specified properties to report true.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(123)]
    [ProtoContract]
    public class GC_JiFei
    {
        /// <summary>
        /// Private flag for ObjId; false on a new instance and set by any assignment through ObjId,
        /// including 0.
        /// </summary>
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
        public bool ObjIdSpecified
        {
            get
            {
                int _ = this.ObjId;
                return ObjIdHasVal;
            }
        }
        /// <summary>
        /// Speed, Delay and Time are plain ints with no range check; a negative value is stored and
        /// marked present like any other.
        /// </summary>
        private bool SpeedHasVal;
        public int _Speed;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Speed
        {
            get { return _Speed; }
            set
            {
                this._Speed = value;
                SpeedHasVal = true;
            }
        }
        public bool SpeedSpecified
        {
            get
            {
                int _ = this.Speed;
                return SpeedHasVal;
            }
        }
        private bool DelayHasVal;
        public int _Delay;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Delay
        {
            get { return _Delay; }
            set
            {
                this._Delay = value;
                DelayHasVal = true;
            }
        }
        public bool DelaySpecified
        {
            get
            {
                int _ = this.Delay;
                return DelayHasVal;
            }
        }
        private bool TimeHasVal;
        public int _Time;

        /// <summary>
        /// Tag 4; the tags for all eight members here run consecutively from 1, and each must match
        /// the peer's definition for decoding to line up.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Time
        {
            get { return _Time; }
            set
            {
                this._Time = value;
                TimeHasVal = true;
            }
        }
        public bool TimeSpecified
        {
            get
            {
                int _ = this.Time;
                return TimeHasVal;
            }
        }
        /// <summary>
        /// The float members follow the same flag pattern; only X and Z components are carried,
        /// with no Y member for either the current or the target position.
        /// </summary>
        private bool CurPosXHasVal;
        public float _CurPosX;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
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

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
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
        /// <summary>
        /// TarPosX and TarPosZ under tags 7 and 8 are separate from the Cur pair; setting only the
        /// current position leaves TarPosXSpecified and TarPosZSpecified false.
        /// </summary>
        private bool TarPosXHasVal;
        public float _TarPosX;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public float TarPosX
        {
            get { return _TarPosX; }
            set
            {
                this._TarPosX = value;
                TarPosXHasVal = true;
            }
        }
        public bool TarPosXSpecified
        {
            get
            {
                float _ = this.TarPosX;
                return TarPosXHasVal;
            }
        }
        private bool TarPosZHasVal;
        public float _TarPosZ;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public float TarPosZ
        {
            get { return _TarPosZ; }
            set
            {
                this._TarPosZ = value;
                TarPosZHasVal = true;
            }
        }
        public bool TarPosZSpecified
        {
            get
            {
                float _ = this.TarPosZ;
                return TarPosZHasVal;
            }
        }

    }
}
