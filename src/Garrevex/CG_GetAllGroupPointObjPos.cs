/*
 * Protobuf-net contract, message number 1690, with one required GroupPointId whose Specified
 * property reports whether the setter has ever been called.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1690)]
    [ProtoContract]
    public class CG_GetAllGroupPointObjPos
    {
        private bool GroupPointIdHasVal = false;
        public int _GroupPointId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int GroupPointId
        {
            get { return _GroupPointId; }
            set { _GroupPointId = value; GroupPointIdHasVal = true; }
        }

        /// <summary>
        /// A freshly constructed instance reports false here.
        /// </summary>
        public bool GroupPointIdSpecified
        {
            get { _ = GroupPointId; return GroupPointIdHasVal; }
        }
    }
}
