/*
 * Returns result under tag 1 and starPictureId under tag 2 via protobuf-net, each stored in a
 * public backing field with a private flag that only the property setter raises.
 */
using ProtoBuf;

namespace Garrevex
{
    [Message(140)]
    [ProtoContract]
    public class GC_StarPicture_SaveRedrawResult_Ret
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
        /// <summary>
        /// Reads the flag, not the value, so a result of 0 set through the property counts as
        /// present, while an untouched result does not.
        /// </summary>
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
    }
}
