/*
 * Defines protobuf-net message 1325 with two required fields, a long GuildId at tag 1 and an int
 * type at tag 2; each setter records that its value was assigned.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1325)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_AskForMarryGift
    {
        private bool GuildIdHasVal;
        public long _GuildId;
        private bool typeHasVal;
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long GuildId
        {
            get { return _GuildId; }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }
        /// <summary>
        /// A long's ToString never returns null, so this result rests on the flag alone: false
        /// until the setter runs.
        /// </summary>
        public bool GuildIdSpecified => this.GuildId.ToString() != null && GuildIdHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
                typeHasVal = true;
            }
        }
        public bool typeSpecified => this.type.ToString() != null && typeHasVal;
    }
}
