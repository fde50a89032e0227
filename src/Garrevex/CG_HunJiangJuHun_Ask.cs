/*
 * Carries two bools, Have and Free, and two ints, Id and Count, as protobuf fields 1 to 4 under
 * message number 1255. Each property setter raises its own HasVal flag, and the matching Specified
 * property reports only that flag, not the value.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1255)]
    [ProtoContract]
    public class CG_HunJiangJuHun_Ask
    {
        private bool HaveHasVal = false;
        public bool _Have = default(bool);
        [ProtoMember(1, IsRequired = true)]
        public bool Have
        {
            get => _Have;
            // Assigning false still marks HaveSpecified true, so a false that was set can be told
            // apart from one never set, though both read back as false.
            set { _Have = value; HaveHasVal = true; }
        }
        public bool HaveSpecified
        {
            get => HaveHasVal;
        }

        private bool FreeHasVal = false;
        public bool _Free = default(bool);
        [ProtoMember(2, IsRequired = true)]
        public bool Free
        {
            get => _Free;
            set { _Free = value; FreeHasVal = true; }
        }
        public bool FreeSpecified
        {
            get => FreeHasVal;
        }

        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get => IdHasVal;
        }

        private bool CountHasVal = false;
        public int _Count = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int Count
        {
            get => _Count;
            set { _Count = value; CountHasVal = true; }
        }
        public bool CountSpecified
        {
            get => CountHasVal;
        }
    }
}
