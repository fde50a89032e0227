/*
 * Protobuf-net request holding a list of card ids under tag 1 and a single cardId under tag 2,
 * with a presence flag that the cardId setter raises.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(126)]
    [ProtoContract]
    public class CG_Card_LevelUp_Ask
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> cardsId = new List<int>();

        private bool cardIdHasVal;
        public int _cardId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int cardId
        {
            get { return _cardId; }
            set
            {
                this._cardId = value;
                cardIdHasVal = true;
            }
        }
        /// <summary>
        /// True after any assignment through cardId, even of 0; it stays false on a new instance.
        /// </summary>
        public bool cardIdSpecified
        {
            get
            {
                int _ = this.cardId;
                return cardIdHasVal;
            }
        }
    }
}
