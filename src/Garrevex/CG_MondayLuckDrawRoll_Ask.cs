/*
 * Carries one int Type as required protobuf field 1 under message number 1226. TypeSpecified
 * reports whether the Type setter ran, not what value it holds.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1226)]
    [ProtoContract]
    public class CG_MondayLuckDrawRoll_Ask
    {
        private bool TypeHasVal = false;
        public int _Type = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get => _Type;
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get => TypeHasVal;
        }
    }
}
