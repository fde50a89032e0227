/*
 * Carries one int id as required protobuf field 1 under message number 1219. idSpecified stays
 * false until the id setter runs, whatever value it is given.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1219)]
    [ProtoContract]
    public class CG_LingYuanGouGetReward_Ask
    {
        private bool idHasVal = false;
        public int _id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int id
        {
            get => _id;
            set { _id = value; idHasVal = true; }
        }
        public bool idSpecified
        {
            get => idHasVal;
        }
    }
}
