/*
 * Defines protobuf-net message 1306 with two optional ints, Type at tag 1 and Category at tag 2,
 * each tracked by a private flag.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1306)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_QianKunDuoBao
    {
        private bool TypeHasVal;
        public int _Type;
        private bool CategoryHasVal;
        public int _Category;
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
        public int Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                CategoryHasVal = true;
            }
        }
        /// <summary>
        /// Category is written only when set through the property; if a reader finds it absent,
        /// Category stays 0 and the flag stays false.
        /// </summary>
        public bool CategorySpecified => this.Category.ToString() != null && CategoryHasVal;
    }
}
