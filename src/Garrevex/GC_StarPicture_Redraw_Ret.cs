/*
 * Protobuf-net message returning three integers (result, starPictureId, starPower) under tags 1 to
 * 3, a byte array extraPropertyGearIdArr under tag 4, a list of ints cardsId under tag 5 and a
 * byte array cardsAmount under tag 6. The integer members report presence from their setter flags
 * alone, while both byte arrays also require a non-null value.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    [Message(138)]
    [ProtoContract]
    public class GC_StarPicture_Redraw_Ret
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
        /// starPower is a plain int with its own flag; the setter stores any value, zero or
        /// negative included, and marks it present.
        /// </summary>
        private bool starPowerHasVal;
        public int _starPower;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int starPower
        {
            get { return _starPower; }
            set
            {
                this._starPower = value;
                starPowerHasVal = true;
            }
        }
        public bool starPowerSpecified
        {
            get
            {
                int _ = this.starPower;
                return starPowerHasVal;
            }
        }
        /// <summary>
        /// Raw byte array; its Specified check adds a null test that the integer members lack.
        /// </summary>
        private bool extraPropertyGearIdArrHasVal;
        public byte[] _extraPropertyGearIdArr;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public byte[] extraPropertyGearIdArr
        {
            get { return _extraPropertyGearIdArr; }
            set
            {
                this._extraPropertyGearIdArr = value;
                extraPropertyGearIdArrHasVal = true;
            }
        }
        public bool extraPropertyGearIdArrSpecified
        {
            get
            {
                // Example: after extraPropertyGearIdArr = new byte[0] this returns true, since an
                // empty array is still non-null; after extraPropertyGearIdArr = null it returns
                // false.
                return extraPropertyGearIdArr != null && extraPropertyGearIdArrHasVal;
            }
        }

        /// <summary>
        /// Starts empty and carries no flag, unlike the byte arrays around it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public List<int> cardsId = new List<int>();

        private bool cardsAmountHasVal;
        public byte[] _cardsAmount;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public byte[] cardsAmount
        {
            get { return _cardsAmount; }
            set
            {
                this._cardsAmount = value;
                cardsAmountHasVal = true;
            }
        }
        public bool cardsAmountSpecified
        {
            get
            {
                // Same two-part test as extraPropertyGearIdArrSpecified, applied to cardsAmount.
                return cardsAmount != null && cardsAmountHasVal;
            }
        }
    }
}
