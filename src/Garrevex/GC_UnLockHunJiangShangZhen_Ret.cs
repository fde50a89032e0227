/*
 * Carries an int Index and a bool IsActive as required protobuf fields 1 and 2 under message
 * number 1242.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1242)]
    [ProtoContract]
    public class GC_UnLockHunJiangShangZhen_Ret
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

        private bool IsActiveHasVal = false;
        public bool _IsActive = default(bool);
        [ProtoMember(2, IsRequired = true)]
        public bool IsActive
        {
            get => _IsActive;
            // Setting IsActive = false still raises IsActiveHasVal. Only the setter does this, so
            // writing _IsActive directly leaves IsActiveSpecified false.
            set { _IsActive = value; IsActiveHasVal = true; }
        }
        public bool IsActiveSpecified
        {
            get => IsActiveHasVal;
        }
    }
}
