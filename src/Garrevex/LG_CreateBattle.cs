/*
 * Defines a protobuf-net contract tagged with message id 875 that carries a required character id
 * and an optional RoomId, each with a presence flag raised by its setter.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)875))]
    [ProtoBuf.ProtoContract()]
    public class LG_CreateBattle
    {
        private bool CharguidHasVal;
        public long _Charguid;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Charguid
        {
            get { return this._Charguid; }
            set { this._Charguid = value; CharguidHasVal = true; }
        }

        public bool CharguidSpecified
        { get { _ = this.Charguid; return CharguidHasVal; } }

        private bool RoomIdHasVal;
        public int _RoomId;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int RoomId
        {
            get { return this._RoomId; }
            set { this._RoomId = value; RoomIdHasVal = true; }
        }

        /// <summary>
        /// An unassigned RoomId reports false and is left out, while an explicit RoomId = 0 is
        /// sent.
        /// </summary>
        public bool RoomIdSpecified
        { get { _ = this.RoomId; return RoomIdHasVal; } }

    }
}
