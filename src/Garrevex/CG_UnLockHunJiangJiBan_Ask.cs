/*
 * Carries one int Id as required protobuf field 1 under message number 1250. IdSpecified tracks
 * whether the setter ran, not whether Id is nonzero.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1250)]
    [ProtoContract]
    public class CG_UnLockHunJiangJiBan_Ask
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get => IdHasVal;
        }
    }
}
