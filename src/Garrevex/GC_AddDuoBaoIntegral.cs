/*
 * Defines protobuf-net message 1305 with optional ints Integral (tag 1) and Category (tag 3), plus
 * a repeated int list, FunIntegralCount, at tag 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute((UInt16)1305)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddDuoBaoIntegral
    {
        private bool IntegralHasVal;
        public int _Integral;
        private bool CategoryHasVal;
        public int _Category;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Integral
        {
            get { return _Integral; }
            set
            {
                _Integral = value;
                IntegralHasVal = true;
            }
        }
        public bool IntegralSpecified => this.Integral.ToString() != null && IntegralHasVal;
        /// <summary>
        /// Tag 3 is declared before the list's tag 2; tag numbers, not member order, define the
        /// layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                CategoryHasVal = true;
            }
        }
        public bool CategorySpecified => this.Category.ToString() != null && CategoryHasVal;
        /// <summary>
        /// Starts as an empty, non-null list; an empty list adds nothing to the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> FunIntegralCount = new List<int>();
    }
}
