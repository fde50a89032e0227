/*
 * Protobuf contract carrying a single required bool. Its setter also marks the value as assigned,
 * so IsShengJieSpecified turns true even when false is set.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1520)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_WarPetArrayLevelUp_Ask
    {

        public bool _IsShengJie;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool IsShengJie
        {
            get { return _IsShengJie; }
            set
            {
                _IsShengJie = value;
                IsShengJieHasVal = true;
            }
        }
        private bool IsShengJieHasVal;
        public bool IsShengJieSpecified => IsShengJieHasVal;
    }
}
