/*
 * Protobuf-net contract, message number 1717, with three required ints GodId, Component and Index
 * as fields 1 to 3. These match the first three members of CG_InlayOldGod_Ask, without its ItemId
 * and IsBind.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1717)]
    [ProtoContract]
    public class CG_UnInlayOldGod_Ask
    {
        /// <summary>
        /// Each member pairs a public field with a private flag; the flag flips to true in the
        /// setter and nothing sets it back.
        /// </summary>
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

        /// <summary>
        /// False for Index on a new instance, even though Index already reads 0.
        /// </summary>
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
    }
}
