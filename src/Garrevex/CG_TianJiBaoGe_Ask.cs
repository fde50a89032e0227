/*
 * Protobuf-net contract, message number 1694, with two required ints, Type as field 1 and Param as
 * field 2.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1694)]
    [ProtoContract]
    public class CG_TianJiBaoGe_Ask
    {
        private bool TypeHasVal = false;
        public int _Type = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }

        /// <summary>
        /// Param has its own flag, independent of Type's, so setting one leaves the other's
        /// Specified false.
        /// </summary>
        private bool ParamHasVal = false;
        public int _Param = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }

        /// <summary>
        /// The public backing fields can be written without touching this flag.
        /// </summary>
        public bool ParamSpecified
        {
            get { _ = Param; return ParamHasVal; }
        }
    }
}
