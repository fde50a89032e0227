/*
 * Protobuf-net message with one integer, jiBanId, under tag 1; its setter records that a value was
 * given, and jiBanIdSpecified reports that record.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(127)]
    [ProtoContract]
    public class CG_JiBan_LevelUp_Ask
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
        /// <summary>
        /// Writing _jiBanId directly bypasses the flag, so this stays false.
        /// </summary>
        public bool jiBanIdSpecified
        {
            get
            {
                int _ = this.jiBanId;
                return jiBanIdHasVal;
            }
        }

    }
}
