/*
 * Protobuf contract wrapping one optional WELTATROWarPetData message. WarPetDataSpecified needs
 * both a setter call and a non-null value.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1518)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WarPetDevourRet
    {

        public WELTATROWarPetData _WarPetData;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public global::Garrevex.WELTATROWarPetData WarPetData
        {
            get { return _WarPetData; }
            set
            {
                _WarPetData = value;
                WarPetDataHasVal = true;
            }
        }
        private bool WarPetDataHasVal;
        /// <summary>
        /// Example: WarPetData = null leaves this false despite the raised flag.
        /// </summary>
        public bool WarPetDataSpecified => this.WarPetData != null && WarPetDataHasVal;
    }
}
