/*
 * Protobuf-net message with a single starPictureId under tag 1; its members match those of the
 * challenge, redraw and save-redraw requests.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(135)]
    [ProtoContract]
    public class CG_StarPicture_Lighten_Ask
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
        /// Becomes true on the first property assignment, and nothing in this class sets it back to
        /// false.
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
