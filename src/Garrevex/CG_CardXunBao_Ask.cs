/*
 * Defines protobuf-net message 1309, carrying a required int Type under tag 2; tag 1 is unused
 * here.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1309)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CardXunBao_Ask
    {
        private bool TypeHasVal;
        public int _Type;
        /// <summary>
        /// The tag, not declaration order, fixes the wire layout, and changing 2 breaks decoding by
        /// the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified => this.Type.ToString() != null && TypeHasVal;
    }
}
