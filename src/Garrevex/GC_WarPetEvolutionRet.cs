/*
 * Protobuf contract with an optional WELTATROWarPetData message and a repeated int list that
 * starts empty. The message counts as specified only when it was set through its setter and is
 * non-null.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1516)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WarPetEvolutionRet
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
        public bool WarPetDataSpecified => this.WarPetData != null && WarPetDataHasVal;

        /// <summary>
        /// Empty by default, so consumers can iterate it without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<int> DeletePetGuidList = new List<int>();

    }
}
