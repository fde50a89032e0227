/*
 * Returns two integers in protobuf-net form, jiBanId under tag 1 and jiBansLevel under tag 2, each
 * with a private flag set by its setter.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(128)]
    [ProtoContract]
    public class GC_JiBan_LevelUp_Ret
    {
        private bool jiBanIdHasVal;
        public int _jiBanId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int jiBanId
        {
            get { return _jiBanId; }
            set
            {
                this._jiBanId = value;
                jiBanIdHasVal = true;
            }
        }
        public bool jiBanIdSpecified
        {
            get
            {
                int _ = this.jiBanId;
                return jiBanIdHasVal;
            }
        }
        /// <summary>
        /// Tag 2 on the wire; renumbering it would break decoding by any peer that still uses tag 2
        /// for this level. Its flag is raised only by the jiBansLevel setter.
        /// </summary>
        private bool jiBansLevelHasVal;
        public int _jiBansLevel;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int jiBansLevel
        {
            get { return _jiBansLevel; }
            set
            {
                this._jiBansLevel = value;
                jiBansLevelHasVal = true;
            }
        }
        public bool jiBansLevelSpecified
        {
            get
            {
                int _ = this.jiBansLevel;
                return jiBansLevelHasVal;
            }
        }
    }
}
