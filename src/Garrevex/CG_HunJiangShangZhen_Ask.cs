/*
 * Carries an int Index and an int Id as required protobuf fields 1 and 2 under message number
 * 1239.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1239)]
    [ProtoContract]
    public class CG_HunJiangShangZhen_Ask
    {
        private bool IndexHasVal = false;
        public int _Index = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
            // Only this setter raises IndexHasVal. When a deserializer fills Index through the
            // property, IndexSpecified reads true, even when the value is 0.
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get => IndexHasVal;
        }

        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(2, IsRequired = true)]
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
