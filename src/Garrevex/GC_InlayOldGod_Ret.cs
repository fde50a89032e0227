/*
 * Protobuf-net contract, message number 1716, with four required members: ints GodId, Component
 * and Index as fields 1 to 3, and a long Guid as field 4. The first three match
 * CG_InlayOldGod_Ask; this class has no ItemId or IsBind but adds Guid. Each member's Specified
 * property returns a private flag that only its setter sets.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1716)]
    [ProtoContract]
    public class GC_InlayOldGod_Ret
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
        /// Guid is the only long member and is field 4. A Guid of 0 assigned through the setter
        /// still counts as specified.
        /// </summary>
        private bool GuidHasVal = false;
        public long _Guid = default(long);

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        /// <summary>
        /// False on a new instance.
        /// </summary>
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
    }
}
