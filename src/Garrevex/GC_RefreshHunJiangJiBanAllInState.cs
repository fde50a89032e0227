/*
 * Carries an int Id and a bool State as required protobuf fields 1 and 2 under message number
 * 1254.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1254)]
    [ProtoContract]
    public class GC_RefreshHunJiangJiBanAllInState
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

        private bool StateHasVal = false;
        public bool _State = default(bool);
        [ProtoMember(2, IsRequired = true)]
        public bool State
        {
            get => _State;
            // Setting State = false still raises StateHasVal, so StateSpecified marks an explicit
            // false apart from an untouched field.
            set { _State = value; StateHasVal = true; }
        }
        public bool StateSpecified
        {
            get => StateHasVal;
        }
    }
}
