/*
 * Defines protobuf-net message 1311 with optional ints Type (tag 1) and TabId (tag 2); a field
 * counts as set only once its property setter has run.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1311)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CardGetRward_Ask
    {
        private bool TypeHasVal;
        public int _Type;
        private bool TabIdHasVal;
        public int _TabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified => this.Type.ToString() != null && TypeHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set
            {
                _TabId = value;
                TabIdHasVal = true;
            }
        }
        /// <summary>
        /// Setting _TabId directly leaves TabIdHasVal false, so the value would be skipped when
        /// writing.
        /// </summary>
        public bool TabIdSpecified => this.TabId.ToString() != null && TabIdHasVal;
    }
}
