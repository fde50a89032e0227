/*
 * Protobuf contract holding a repeated long list and one optional int whose setter marks it as
 * assigned.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1512)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DecomposeWarPetEquip
    {

        /// <summary>
        /// Same field number and element type as the list in CG_DecomposeWarPetEquip, so this field
        /// reads the same under both types.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> DecomposeList = new List<long>();


        public int _warPetEquipExp;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int warPetEquipExp
        {
            get { return _warPetEquipExp; }
            set
            {
                _warPetEquipExp = value;
                warPetEquipExpHasVal = true;
            }
        }
        private bool warPetEquipExpHasVal;
        public bool warPetEquipExpSpecified => warPetEquipExpHasVal;
    }
}
