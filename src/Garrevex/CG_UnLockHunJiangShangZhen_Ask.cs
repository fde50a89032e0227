/*
 * Carries one int Index as required protobuf field 1 under message number 1241. IndexSpecified
 * stays false until the Index setter runs, whatever value is then assigned.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1241)]
    [ProtoContract]
    public class CG_UnLockHunJiangShangZhen_Ask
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
    }
}
