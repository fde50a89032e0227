/*
 * Carries an int Index and a long Guid as required protobuf fields 1 and 2 under message number
 * 1244. Its assignment-tracking properties work the same way as in the 1243 contract.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1244)]
    [ProtoContract]
    public class GC_HunJiangEquip_Ret
    {
        private bool IndexHasVal = false;
        public int _Index = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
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
            // Any assignment, 0 included, raises GuidHasVal. Only a fresh instance or a direct
            // write to _Guid leaves it false.
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get => GuidHasVal;
        }
    }
}
