/*
 * Carries a single int Id as protobuf field 1 under message number 1252. IdSpecified turns true
 * once the Id setter has run, even for the value 0.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1252)]
    [ProtoContract]
    public class CG_HunJiangJiBanLevelUp_Ask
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
