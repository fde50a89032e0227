/*
 * Carries one WELTATROStarSoulDataUnit as required protobuf field 1 under message number 1236. The
 * field starts as null.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1236)]
    [ProtoContract]
    public class GC_UnLockHunJiangUnit_Ret
    {
        private bool StarSoulDataUnitHasVal = false;
        public WELTATROStarSoulDataUnit _StarSoulDataUnit = default(WELTATROStarSoulDataUnit);
        [ProtoMember(1, IsRequired = true)]
        public WELTATROStarSoulDataUnit StarSoulDataUnit
        {
            get => _StarSoulDataUnit;
            set { _StarSoulDataUnit = value; StarSoulDataUnitHasVal = true; }
        }
        public bool StarSoulDataUnitSpecified
        {
            // Needs both a setter call and a non-null reference: assigning StarSoulDataUnit = null
            // raises the flag, yet this still reads false.
            get => _StarSoulDataUnit != null && StarSoulDataUnitHasVal;
        }
    }
}
