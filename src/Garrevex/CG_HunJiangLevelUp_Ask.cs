/*
 * Carries one int Id as required protobuf field 1 under message number 1237. IdSpecified reports
 * whether the Id setter ran, not whether Id is nonzero.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1237)]
    [ProtoContract]
    public class CG_HunJiangLevelUp_Ask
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
