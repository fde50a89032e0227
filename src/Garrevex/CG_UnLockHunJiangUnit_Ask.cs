/*
 * Carries one int Id as required protobuf field 1 under message number 1235. IdSpecified reads
 * true after any call to the Id setter, 0 included.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1235)]
    [ProtoContract]
    public class CG_UnLockHunJiangUnit_Ask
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
