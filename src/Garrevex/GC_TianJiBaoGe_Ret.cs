/*
 * Protobuf-net contract, message number 1695, extending the Type and Param fields of
 * CG_TianJiBaoGe_Ask. It adds a required int Result, a required WELTATROTianJiBaoGeData object and
 * an optional bool WinPrize as fields 3 to 5. Each member has a public backing field, a private
 * flag set only by its setter, and a Specified property.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1695)]
    [ProtoContract]
    public class GC_TianJiBaoGe_Ret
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

        private bool ParamHasVal = false;
        public int _Param = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }

        public bool ParamSpecified
        {
            get { _ = Param; return ParamHasVal; }
        }

        private bool ResultHasVal = false;
        public int _Result = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }

        public bool ResultSpecified
        {
            get { _ = Result; return ResultHasVal; }
        }

        private bool TianJiBaoGeDataHasVal = false;
        public WELTATROTianJiBaoGeData _TianJiBaoGeData = default(WELTATROTianJiBaoGeData);

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public WELTATROTianJiBaoGeData TianJiBaoGeData
        {
            get { return _TianJiBaoGeData; }
            set { _TianJiBaoGeData = value; TianJiBaoGeDataHasVal = true; }
        }

        /// <summary>
        /// For this reference-typed member the flag alone is not enough. A null TianJiBaoGeData
        /// reports false even if the setter assigned null, so only an assigned non-null object
        /// counts.
        /// </summary>
        public bool TianJiBaoGeDataSpecified
        {
            get { return TianJiBaoGeData == null ? false : TianJiBaoGeDataHasVal; }
        }

        /// <summary>
        /// WinPrize is the one optional member (IsRequired = false); its flag stays false unless a
        /// caller sets it.
        /// </summary>
        private bool WinPrizeHasVal = false;
        public bool _WinPrize = default(bool);

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public bool WinPrize
        {
            get { return _WinPrize; }
            set { _WinPrize = value; WinPrizeHasVal = true; }
        }

        public bool WinPrizeSpecified
        {
            get { _ = WinPrize; return WinPrizeHasVal; }
        }
    }
}
