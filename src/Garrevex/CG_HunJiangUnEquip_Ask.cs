/*
 * Carries an int Index and a long Guid as required protobuf fields 1 and 2 under message number
 * 1245. It has the same shape as the contract numbered 1243.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1245)]
    [ProtoContract]
    public class CG_HunJiangUnEquip_Ask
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

        /// <summary>
        /// Starts false and flips only in the Guid setter, so assigning _Guid directly leaves
        /// GuidSpecified false.
        /// </summary>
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
