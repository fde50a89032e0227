/*
 * Carries two strings, FullPath and ScreenPos, as required protobuf fields 1 and 2 under message
 * number 1234. Unlike the numeric fields elsewhere, each Specified check here also requires the
 * string to be non-null.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1234)]
    [ProtoContract]
    public class CG_LogClick_Ask
    {
        private bool FullPathHasVal = false;
        public string _FullPath = default(string);
        [ProtoMember(1, IsRequired = true)]
        public string FullPath
        {
            get => _FullPath;
            set { _FullPath = value; FullPathHasVal = true; }
        }
        public bool FullPathSpecified
        {
            // Both conditions must hold: assigning FullPath = null raises FullPathHasVal, yet
            // FullPathSpecified stays false.
            get => _FullPath != default(string) && FullPathHasVal;
        }

        private bool ScreenPosHasVal = false;
        public string _ScreenPos = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string ScreenPos
        {
            get => _ScreenPos;
            set { _ScreenPos = value; ScreenPosHasVal = true; }
        }
        public bool ScreenPosSpecified
        {
            get => _ScreenPos != default(string) && ScreenPosHasVal;
        }
    }
}
