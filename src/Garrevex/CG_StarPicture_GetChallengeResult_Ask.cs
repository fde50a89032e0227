/*
 * Protobuf-net message carrying starPictureId (tag 1) and isSuccess (tag 2), both marked
 * IsRequired; each has its own private presence flag set by its setter.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(134)]
    [ProtoContract]
    public class CG_StarPicture_GetChallengeResult_Ask
    {
        private bool starPictureIdHasVal;
        public int _starPictureId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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
        /// isSuccess has its own flag, so assigning false still marks it present: after isSuccess =
        /// false, isSuccessSpecified is true, while a fresh instance reports false for both the
        /// value and the flag.
        /// </summary>
        private bool isSuccessHasVal;
        public bool _isSuccess;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set
            {
                this._isSuccess = value;
                isSuccessHasVal = true;
            }
        }
        public bool isSuccessSpecified
        {
            get
            {
                bool _ = this.isSuccess;
                return isSuccessHasVal;
            }
        }
    }
}
