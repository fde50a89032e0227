/*
 * Carries two ints, id and result, as required protobuf fields 1 and 2 under message number 1220.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1220)]
    [ProtoContract]
    public class GC_LingYuanGouGetReward_Ret
    {
        private bool idHasVal = false;
        public int _id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int id
        {
            get => _id;
            set { _id = value; idHasVal = true; }
        }
        public bool idSpecified
        {
            get => idHasVal;
        }

        private bool resultHasVal = false;
        public int _result = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int result
        {
            get => _result;
            // Setting result = 0 still raises resultHasVal, so resultSpecified reports assignment,
            // not a nonzero result. id and result are tracked separately.
            set { _result = value; resultHasVal = true; }
        }
        public bool resultSpecified
        {
            get => resultHasVal;
        }
    }
}
