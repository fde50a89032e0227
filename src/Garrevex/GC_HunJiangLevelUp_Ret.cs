/*
 * Carries an int Id and an int Level as required protobuf fields 1 and 2 under message number
 * 1238.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1238)]
    [ProtoContract]
    public class GC_HunJiangLevelUp_Ret
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            // Only this setter raises IdHasVal. Because deserialization into Id goes through the
            // property, a received Id reads as specified.
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get => IdHasVal;
        }

        private bool LevelHasVal = false;
        public int _Level = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get => _Level;
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get => LevelHasVal;
        }
    }
}
