/*
 * Protobuf-net message carrying a single starPictureId under tag 1, with a setter-driven presence
 * flag.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(139)]
    [ProtoContract]
    public class CG_StarPicture_SaveRedrawResult_Ask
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
        /// <summary>
        /// Reports whether starPictureId was set through its property, including a set to 0; a
        /// direct write to _starPictureId is not counted.
        /// </summary>
        public bool starPictureIdSpecified
        {
            get
            {
                int _ = this.starPictureId;
                return starPictureIdHasVal;
            }
        }

    }
}
