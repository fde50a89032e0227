/*
 * Protobuf-net contract, message number 1724, with four required ints: GodId and Component as
 * fields 1 and 2, as in CG_OldGodItemLevelUp_Ask, plus Exp as field 3 and Level as field 4. Each
 * has a public backing field, a private flag set only by its setter, and a Specified property that
 * returns that flag.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1724)]
    [ProtoContract]
    public class GC_OldGodItemLevelUp_Ret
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

        /// <summary>
        /// Exp and Level are independent: setting one leaves the other's flag false. A caller
        /// filling this message must assign both to have all four members marked.
        /// </summary>
        private bool ExpHasVal = false;
        public int _Exp = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }

        public bool ExpSpecified
        {
            get { _ = Exp; return ExpHasVal; }
        }

        private bool LevelHasVal = false;
        public int _Level = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        public bool LevelSpecified
        {
            get { _ = Level; return LevelHasVal; }
        }
    }
}
