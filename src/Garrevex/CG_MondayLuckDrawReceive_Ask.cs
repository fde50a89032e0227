/*
 * Carries one int index as required protobuf field 1 under message number 1222. indexSpecified
 * turns true once the index setter runs, including when the value is 0.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1222)]
    [ProtoContract]
    public class CG_MondayLuckDrawReceive_Ask
    {
        private bool indexHasVal = false;
        public int _index = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int index
        {
            get => _index;
            set { _index = value; indexHasVal = true; }
        }
        public bool indexSpecified
        {
            get => indexHasVal;
        }
    }
}
