/*
 * Defines protobuf-net message 1334 with one required bool, IsSame, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1334)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChooseQingYuan_Ret
    {
        private bool IsSameHasVal;
        public bool _IsSame;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsSame
        {
            get { return _IsSame; }
            set
            {
                _IsSame = value;
                IsSameHasVal = true;
            }
        }
        /// <summary>
        /// An unassigned IsSame reads false but is reported as unspecified, which is not the same
        /// as an assigned false.
        /// </summary>
        public bool IsSameSpecified => this.IsSame.ToString() != null && IsSameHasVal;
    }
}
