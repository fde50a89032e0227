/*
 * Protobuf-net message with two integers, ObjId under tag 1 and AnimId under tag 2, each with its
 * own setter-raised presence flag that a Specified property reads back.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(122)]
    [ProtoContract]
    public class GC_Charge_Over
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
        public bool ObjIdSpecified
        {
            get
            {
                int _ = this.ObjId;
                return ObjIdHasVal;
            }
        }
        /// <summary>
        /// AnimIdHasVal is tracked apart from ObjIdHasVal, so a message built with only ObjId set
        /// reports AnimIdSpecified as false and AnimId as 0.
        /// </summary>
        private bool AnimIdHasVal;
        public int _AnimId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int AnimId
        {
            get { return _AnimId; }
            set
            {
                this._AnimId = value;
                AnimIdHasVal = true;
            }
        }
        public bool AnimIdSpecified
        {
            get
            {
                int _ = this.AnimId;
                return AnimIdHasVal;
            }
        }

    }
}
