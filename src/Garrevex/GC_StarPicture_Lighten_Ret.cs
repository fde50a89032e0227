/*
 * Protobuf-net message returning result and starPictureId as integers under tags 1 and 2, a list
 * of ints under tag 3 and a byte array under tag 4; it has the same member layout as the challenge
 * reply, minus challengeCount.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(136)]
    [ProtoContract]
    public class GC_StarPicture_Lighten_Ret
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

        [global::ProtoBuf.ProtoMember(3)]
        public List<int> cardsId = new List<int>();

        /// <summary>
        /// Tag 4 here, whereas the challenge reply puts cardsAmount under tag 5; each class's tags
        /// are decoded independently.
        /// </summary>
        private bool cardsAmountHasVal;
        public byte[] _cardsAmount;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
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
        /// True only when the setter has run and the stored array is not null; cardsAmount = null
        /// leaves this false.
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
