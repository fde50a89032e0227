/*
 * Carries ints Index and Id as required protobuf fields 1 and 2, and ints ChangeIndex and ChangeId
 * as optional fields 3 and 4, under message number 1240. Every field tracks assignment through its
 * own HasVal flag, which only its setter raises.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1240)]
    [ProtoContract]
    public class GC_HunJiangShangZhen_Ret
    {
        private bool IndexHasVal = false;
        public int _Index = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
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

        private bool ChangeIndexHasVal = false;
        public int _ChangeIndex = default(int);
        /// <summary>
        /// Here IsRequired = false, unlike fields 1 and 2. ChangeIndexSpecified stays false until
        /// the setter runs, so an instance where it was never assigned can be told apart from one
        /// where it was set to 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public int ChangeIndex
        {
            get => _ChangeIndex;
            set { _ChangeIndex = value; ChangeIndexHasVal = true; }
        }
        public bool ChangeIndexSpecified
        {
            get => ChangeIndexHasVal;
        }

        private bool ChangeIdHasVal = false;
        public int _ChangeId = default(int);
        [ProtoMember(4, IsRequired = false)]
        public int ChangeId
        {
            get => _ChangeId;
            set { _ChangeId = value; ChangeIdHasVal = true; }
        }
        public bool ChangeIdSpecified
        {
            get => ChangeIdHasVal;
        }
    }
}
