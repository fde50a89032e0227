/*
 * Protobuf-net contract, message number 1697, with a required int Type as field 1 and a list of
 * ints, ComprehendList, as field 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1697)]
    [ProtoContract]
    public class GC_ChangeJob8ComprehendUp_Ret
    {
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

        /// <summary>
        /// Has no has-value flag; an empty list stands for no entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<int> ComprehendList = new List<int>();
    }
}
