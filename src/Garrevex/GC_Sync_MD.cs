/*
 * Protobuf-net message with two integers, m_nIdx under tag 1 and m_nData under tag 2, each paired
 * with a setter-raised presence flag and a Specified property that reads it.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(130)]
    [ProtoContract]
    public class GC_Sync_MD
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
        /// <summary>
        /// m_nData has no range limit; any int is stored and marked present, and its flag is
        /// independent of the m_nIdx flag.
        /// </summary>
        private bool m_nDataHasVal;
        public int _m_nData;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_nData
        {
            get { return _m_nData; }
            set
            {
                this._m_nData = value;
                m_nDataHasVal = true;
            }
        }
        public bool m_nDataSpecified
        {
            get
            {
                int _ = this.m_nData;
                return m_nDataHasVal;
            }
        }

    }
}
