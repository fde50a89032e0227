/*
 * Returns result, starPictureId and challengeCount as integers under tags 1 to 3, a list of ints
 * under tag 4 and a byte array under tag 5, all via protobuf-net. The scalar members report
 * presence from their setter-raised flags alone, while the byte array also needs a non-null value.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(133)]
    [ProtoContract]
    public class GC_StarPicture_Challenge_Ret
    {
        private bool resultHasVal;
        public int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int result
        {
            get { return _result; }
            set
            {
                this._result = value;
                resultHasVal = true;
            }
        }
        public bool resultSpecified
        {
            get
            {
                int _ = this.result;
                return resultHasVal;
            }
        }
        private bool starPictureIdHasVal;
        public int _starPictureId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int starPictureId
        {
            get { return _starPictureId; }
            set
            {
                this._starPictureId = value;
                starPictureIdHasVal = true;
            }
        }
        public bool starPictureIdSpecified
        {
            get
            {
                int _ = this.starPictureId;
                return starPictureIdHasVal;
            }
        }
        /// <summary>
        /// challengeCount follows the same pattern; assigning 0 through the property still marks it
        /// present.
        /// </summary>
        private bool challengeCountHasVal;
        public int _challengeCount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int challengeCount
        {
            get { return _challengeCount; }
            set
            {
                this._challengeCount = value;
                challengeCountHasVal = true;
            }
        }
        public bool challengeCountSpecified
        {
            get
            {
                int _ = this.challengeCount;
                return challengeCountHasVal;
            }
        }

        /// <summary>
        /// Starts as an empty list and has no presence flag; it is never null unless replaced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<int> cardsId = new List<int>();

        private bool cardsAmountHasVal;
        /// <summary>
        /// Held as raw bytes, not as a list of ints like cardsId; nothing here ties its length to
        /// cardsId.
        /// </summary>
        public byte[] _cardsAmount;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public byte[] cardsAmount
        {
            get { return _cardsAmount; }
            set
            {
                this._cardsAmount = value;
                cardsAmountHasVal = true;
            }
        }
        /// <summary>
        /// Both conditions are needed: assigning null through the setter raises the flag, yet this
        /// still returns false, and a fresh instance returns false because the flag is unset.
        /// </summary>
        public bool cardsAmountSpecified
        {
            get
            {
                return cardsAmount != null && cardsAmountHasVal;
            }
        }
    }
}
