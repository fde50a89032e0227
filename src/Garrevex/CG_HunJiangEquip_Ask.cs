/*
 * Carries an int Index (field 1) and a long Guid (field 2) as a protobuf-net contract under
 * message number 1243. Each value sits in a public backing field behind a property that records
 * whether it was assigned.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1243)]
    [ProtoContract]
    public class CG_HunJiangEquip_Ask
    {
        private bool IndexHasVal = false;
        public int _Index = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
            // Writing through the property raises IndexHasVal, but writing _Index directly leaves
            // IndexSpecified false.
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get => IndexHasVal;
        }

        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get => _Guid;
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get => GuidHasVal;
        }
    }
}
