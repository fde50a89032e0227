/*
 * Request body serialized with protobuf-net: two integer lists under tags 1 and 2, plus an
 * optional flag under tag 3 whose presence is tracked apart from its value.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(125)]
    [ProtoContract]
    public class CG_Card_Break_Ask
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> cardsId = new List<int>();

        [global::ProtoBuf.ProtoMember(2)]
        public List<int> cardsAmount = new List<int>();

        /// <summary>
        /// Raised only by the isCardCompound setter; assigning _isCardCompound directly leaves this
        /// false, so isCardCompoundSpecified reports the member as absent.
        /// </summary>
        private bool isCardCompoundHasVal;
        public bool _isCardCompound;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public bool isCardCompound
        {
            get { return _isCardCompound; }
            set
            {
                this._isCardCompound = value;
                isCardCompoundHasVal = true;
            }
        }
        public bool isCardCompoundSpecified
        {
            get
            {
                bool _ = this.isCardCompound;
                return isCardCompoundHasVal;
            }
        }
    }
}
