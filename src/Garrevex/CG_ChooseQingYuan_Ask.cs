/*
 * Defines protobuf-net message 1333 with one required int, ChooseType, at tag 1, whose setter
 * marks it as assigned.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1333)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChooseQingYuan_Ask
    {
        private bool ChooseTypeHasVal;
        public int _ChooseType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ChooseType
        {
            get { return _ChooseType; }
            set
            {
                _ChooseType = value;
                ChooseTypeHasVal = true;
            }
        }
        /// <summary>
        /// Stays false on a new instance, even though ChooseType reads 0, until the setter is
        /// called.
        /// </summary>
        public bool ChooseTypeSpecified => this.ChooseType.ToString() != null && ChooseTypeHasVal;
    }
}
