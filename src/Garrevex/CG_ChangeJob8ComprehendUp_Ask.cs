/*
 * Protobuf-net contract tagged with message number 1696, carrying a required Type and an optional
 * Id. Each value is paired with a flag, so callers can tell an assigned zero from an untouched
 * default.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1696)]
    [ProtoContract]
    public class CG_ChangeJob8ComprehendUp_Ask
    {
        /// <summary>
        /// Set only by the Type setter; writing _Type directly leaves TypeSpecified false.
        /// </summary>
        private bool TypeHasVal = false;
        public int _Type = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }

        private bool IdHasVal = false;
        public int _Id = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }

        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
    }
}
