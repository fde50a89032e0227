/*
 * Protobuf-net message with an integer m_nIdx under tag 1 and a bool m_bFlag under tag 2, each
 * with its own presence flag raised by its setter.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(131)]
    [ProtoContract]
    public class GC_Sync_MF
    {
        private bool m_nIdxHasVal;
        public int _m_nIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_nIdx
        {
            get { return _m_nIdx; }
            set
            {
                this._m_nIdx = value;
                m_nIdxHasVal = true;
            }
        }
        public bool m_nIdxSpecified
        {
            get
            {
                int _ = this.m_nIdx;
                return m_nIdxHasVal;
            }
        }
        private bool m_bFlagHasVal;
        public bool _m_bFlag;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool m_bFlag
        {
            get { return _m_bFlag; }
            set
            {
                this._m_bFlag = value;
                m_bFlagHasVal = true;
            }
        }
        /// <summary>
        /// Separates a false that was sent from one never set: after m_bFlag = false this returns
        /// true, while a fresh instance returns false.
        /// </summary>
        public bool m_bFlagSpecified
        {
            get
            {
                bool _ = this.m_bFlag;
                return m_bFlagHasVal;
            }
        }

    }
}
