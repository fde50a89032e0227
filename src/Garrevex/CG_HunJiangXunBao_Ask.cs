/*
 * Carries two ints, PageId and Type, as required protobuf fields 1 and 2 under message number
 * 1257. Each sits behind a property that records whether it was assigned.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1257)]
    [ProtoContract]
    public class CG_HunJiangXunBao_Ask
    {
        private bool PageIdHasVal = false;
        public int _PageId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int PageId
        {
            get => _PageId;
            set { _PageId = value; PageIdHasVal = true; }
        }
        public bool PageIdSpecified
        {
            get => PageIdHasVal;
        }

        private bool TypeHasVal = false;
        public int _Type = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get => _Type;
            // Setting Type to 0 still raises TypeHasVal, so TypeSpecified separates an explicit 0
            // from an untouched field.
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get => TypeHasVal;
        }
    }
}
