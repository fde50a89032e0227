/*
 * Wraps a single WELTATROCard reference under tag 1 in protobuf-net form, with presence tracked by
 * a setter-raised flag.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Message id 121 carries one WELTATROCard.
    /// </summary>
    [Message(121)]
    [ProtoContract]
    public class GC_UserByteData
    {
        private bool m_CardHasVal;
        public WELTATROCard _m_Card;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public WELTATROCard m_Card
        {
            get { return _m_Card; }
            set
            {
                this._m_Card = value;
                m_CardHasVal = true;
            }
        }
        public bool m_CardSpecified
        {
            get
            {
                // Needs both a non-null card and a setter call; assigning null through m_Card
                // leaves this false.
                return m_Card != null && m_CardHasVal;
            }
        }
    }
}
