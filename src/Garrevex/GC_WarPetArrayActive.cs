/*
 * Protobuf contract with one optional bool whose setter raises a flag, so Issuccess = false reads
 * as specified while an untouched instance does not.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1524)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WarPetArrayActive
    {

        public bool _Issuccess;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public bool Issuccess
        {
            get { return _Issuccess; }
            set
            {
                _Issuccess = value;
                IssuccessHasVal = true;
            }
        }
        private bool IssuccessHasVal;
        public bool IssuccessSpecified => IssuccessHasVal;
    }
}
