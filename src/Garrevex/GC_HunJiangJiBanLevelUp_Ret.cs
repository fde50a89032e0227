/*
 * Carries an int Id and an int Level as required protobuf fields 1 and 2 under message number
 * 1253.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1253)]
    [ProtoContract]
    public class GC_HunJiangJiBanLevelUp_Ret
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

        private bool LevelHasVal = false;
        public int _Level = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get => _Level;
            // Id and Level each keep their own flag, so setting only Level leaves IdSpecified
            // false.
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get => LevelHasVal;
        }
    }
}
