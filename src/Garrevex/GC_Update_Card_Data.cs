/*
 * Bundles card state in one protobuf-net message: int lists under tags 1, 2, 10 and 12, a byte
 * array cardsLevel under tag 3, two ints under tags 4 and 7, and five bools under tags 5, 6, 8, 9
 * and 11. The lists start empty and carry no presence flag. Every other member records presence
 * through a private flag raised by its setter, and cardsLevelSpecified also requires a non-null
 * array. A receiver that branches on the bools should check each Specified property, since false
 * and unset read the same through the property itself.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(129)]
    [ProtoContract]
    public class GC_Update_Card_Data
    {
        /// <summary>
        /// cardsId and cardsAmount are separate lists; nothing in this class checks that they have
        /// the same length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> cardsId = new List<int>();

        [global::ProtoBuf.ProtoMember(2)]
        public List<int> cardsAmount = new List<int>();

        private bool cardsLevelHasVal;
        /// <summary>
        /// Raw bytes under tag 3, distinct from the cardsLevelID int list under tag 12; the two are
        /// filled independently.
        /// </summary>
        public byte[] _cardsLevel;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public byte[] cardsLevel
        {
            get { return _cardsLevel; }
            set
            {
                this._cardsLevel = value;
                cardsLevelHasVal = true;
            }
        }
        public bool cardsLevelSpecified
        {
            get
            {
                return cardsLevel != null && cardsLevelHasVal;
            }
        }
        /// <summary>
        /// cardScore and addScore under tags 4 and 7 are separate ints with separate flags; this
        /// class does not derive one from the other.
        /// </summary>
        private bool cardScoreHasVal;
        public int _cardScore;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int cardScore
        {
            get { return _cardScore; }
            set
            {
                this._cardScore = value;
                cardScoreHasVal = true;
            }
        }
        public bool cardScoreSpecified
        {
            get
            {
                int _ = this.cardScore;
                return cardScoreHasVal;
            }
        }
        /// <summary>
        /// Each bool's flag separates a sent false from an unset member: isCardBreak = false makes
        /// isCardBreakSpecified true, while a fresh instance reports false for both.
        /// </summary>
        private bool isCardBreakHasVal;
        public bool _isCardBreak;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool isCardBreak
        {
            get { return _isCardBreak; }
            set
            {
                this._isCardBreak = value;
                isCardBreakHasVal = true;
            }
        }
        public bool isCardBreakSpecified
        {
            get
            {
                bool _ = this.isCardBreak;
                return isCardBreakHasVal;
            }
        }
        private bool isCardLevelUpHasVal;
        public bool _isCardLevelUp;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public bool isCardLevelUp
        {
            get { return _isCardLevelUp; }
            set
            {
                this._isCardLevelUp = value;
                isCardLevelUpHasVal = true;
            }
        }
        public bool isCardLevelUpSpecified
        {
            get
            {
                bool _ = this.isCardLevelUp;
                return isCardLevelUpHasVal;
            }
        }
        private bool addScoreHasVal;
        public int _addScore;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int addScore
        {
            get { return _addScore; }
            set
            {
                this._addScore = value;
                addScoreHasVal = true;
            }
        }
        public bool addScoreSpecified
        {
            get
            {
                int _ = this.addScore;
                return addScoreHasVal;
            }
        }
        /// <summary>
        /// Same flag pattern as the other bools; tags 8 and 9 sit between addScore at 7 and
        /// decomCardCount at 10.
        /// </summary>
        private bool isNoTipsHasVal;
        public bool _isNoTips;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool isNoTips
        {
            get { return _isNoTips; }
            set
            {
                this._isNoTips = value;
                isNoTipsHasVal = true;
            }
        }
        public bool isNoTipsSpecified
        {
            get
            {
                bool _ = this.isNoTips;
                return isNoTipsHasVal;
            }
        }
        private bool isSyncCardScoreHasVal;
        public bool _isSyncCardScore;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public bool isSyncCardScore
        {
            get { return _isSyncCardScore; }
            set
            {
                this._isSyncCardScore = value;
                isSyncCardScoreHasVal = true;
            }
        }
        public bool isSyncCardScoreSpecified
        {
            get
            {
                bool _ = this.isSyncCardScore;
                return isSyncCardScoreHasVal;
            }
        }

        /// <summary>
        /// Starts empty; the list members here carry no HasVal flag, so an absent list and an empty
        /// one look alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        public List<int> decomCardCount = new List<int>();

        private bool isQualityHasVal;
        public bool _isQuality;

        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public bool isQuality
        {
            get { return _isQuality; }
            set
            {
                this._isQuality = value;
                isQualityHasVal = true;
            }
        }
        public bool isQualitySpecified
        {
            get
            {
                bool _ = this.isQuality;
                return isQualityHasVal;
            }
        }

        /// <summary>
        /// Last member, tag 12; any new member needs a tag number the peer agrees on, and existing
        /// tags must not be reused.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)]
        public List<int> cardsLevelID = new List<int>();
    }
}
