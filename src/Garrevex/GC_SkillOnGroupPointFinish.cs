/*
 * Protobuf-net contract, message number 1691, with two required ints: ObjId as field 1 and
 * GroupPointId as field 2. GroupPointId matches the member of CG_GetAllGroupPointObjPos.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1691)]
    [ProtoContract]
    public class GC_SkillOnGroupPointFinish
    {
        private bool ObjIdHasVal = false;
        public int _ObjId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; ObjIdHasVal = true; }
        }

        public bool ObjIdSpecified
        {
            get { _ = ObjId; return ObjIdHasVal; }
        }

        /// <summary>
        /// Tracked separately from ObjId; each flag starts false and becomes true only through its
        /// own setter.
        /// </summary>
        private bool GroupPointIdHasVal = false;
        public int _GroupPointId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int GroupPointId
        {
            get { return _GroupPointId; }
            set { _GroupPointId = value; GroupPointIdHasVal = true; }
        }

        public bool GroupPointIdSpecified
        {
            get { _ = GroupPointId; return GroupPointIdHasVal; }
        }
    }
}
