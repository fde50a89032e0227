/*
 * Protobuf-net contract, message number 1715, with three required ints (GodId, Component, Index)
 * as fields 1 to 3 and two optional members, ItemId and IsBind, as fields 4 and 5. Every member
 * follows the same scheme: a public backing field, a private flag set by the property setter, and
 * a Specified property that returns that flag.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1715)]
    [ProtoContract]
    public class CG_InlayOldGod_Ask
    {
        private bool GodIdHasVal = false;
        public int _GodId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int GodId
        {
            get { return _GodId; }
            set { _GodId = value; GodIdHasVal = true; }
        }

        public bool GodIdSpecified
        {
            get { _ = GodId; return GodIdHasVal; }
        }

        private bool ComponentHasVal = false;
        public int _Component = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }

        public bool ComponentSpecified
        {
            get { _ = Component; return ComponentHasVal; }
        }

        private bool IndexHasVal = false;
        public int _Index = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }

        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }

        /// <summary>
        /// ItemId and IsBind are the only members here marked IsRequired = false. Their flags stay
        /// false unless a caller assigns them, so a default 0 or false can be told apart from an
        /// explicit one.
        /// </summary>
        private bool ItemIdHasVal = false;
        public int _ItemId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }

        public bool ItemIdSpecified
        {
            get { _ = ItemId; return ItemIdHasVal; }
        }

        private bool IsBindHasVal = false;
        public bool _IsBind = default(bool);

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public bool IsBind
        {
            get { return _IsBind; }
            set { _IsBind = value; IsBindHasVal = true; }
        }

        /// <summary>
        /// Returns false on a new instance even though IsBind already reads false.
        /// </summary>
        public bool IsBindSpecified
        {
            get { _ = IsBind; return IsBindHasVal; }
        }
    }
}
