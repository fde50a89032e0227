/*
 * Protobuf-net contract, message number 1723, with two required ints, GodId as field 1 and
 * Component as field 2, each tracked by a has-value flag set in its setter.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1723)]
    [ProtoContract]
    public class CG_OldGodItemLevelUp_Ask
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

        /// <summary>
        /// Becomes true after any Component assignment through the property, including one of 0.
        /// </summary>
        public bool ComponentSpecified
        {
            get { _ = Component; return ComponentHasVal; }
        }
    }
}
