/*
 * Protobuf contract wrapping one optional WELTATROWarPetArrayData message, which is specified only
 * when assigned through the setter and non-null.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1523)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WarPetArrayGoDown_Ret
    {

        /// <summary>
        /// Writing this public field directly leaves WarPetArrayDataSpecified false, even for a
        /// non-null value.
        /// </summary>
        public WELTATROWarPetArrayData _WarPetArrayData;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public global::Garrevex.WELTATROWarPetArrayData WarPetArrayData
        {
            get { return _WarPetArrayData; }
            set
            {
                _WarPetArrayData = value;
                WarPetArrayDataHasVal = true;
            }
        }
        private bool WarPetArrayDataHasVal;
        public bool WarPetArrayDataSpecified => WarPetArrayData != null && WarPetArrayDataHasVal;
    }
}
