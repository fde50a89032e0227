/*
 * Protobuf contract of five optional fields. The first three match CG_StrengthenLevelUp by number
 * and type, and they are followed by a WELTATROWarPetEquipData message and an int. Each setter
 * stores the value and raises a private flag that the matching Specified property exposes. For the
 * message member, Specified also requires a non-null value, so a null assignment is reported as
 * absent.
 */
using System;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1514)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_StrengthenLevelUp
    {

        /// <summary>
        /// Bytes for fields 1 to 3 taken from a CG_StrengthenLevelUp parse into these members, and
        /// fields 4 and 5 then stay unset.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        private bool TypeHasVal;
        public bool TypeSpecified => TypeHasVal;

        public long _WarPetGuid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long WarPetGuid
        {
            get { return _WarPetGuid; }
            set
            {
                _WarPetGuid = value;
                WarPetGuidHasVal = true;
            }
        }
        private bool WarPetGuidHasVal;
        public bool WarPetGuidSpecified => WarPetGuidHasVal;

        public long _EquipGuid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set
            {
                _EquipGuid = value;
                EquipGuidHasVal = true;
            }
        }
        private bool EquipGuidHasVal;
        public bool EquipGuidSpecified => EquipGuidHasVal;

        /// <summary>
        /// Public backing field; writing it skips the flag and so leaves the member unspecified.
        /// </summary>
        public WELTATROWarPetEquipData _EquipData;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public global::Garrevex.WELTATROWarPetEquipData EquipData
        {
            get { return _EquipData; }
            set
            {
                _EquipData = value;
                EquipDataHasVal = true;
            }
        }
        private bool EquipDataHasVal;
        /// <summary>
        /// Example: EquipData = null sets EquipDataHasVal, but this returns false and reports field
        /// 4 as absent.
        /// </summary>
        public bool EquipDataSpecified => EquipData != null && EquipDataHasVal;


        public int _warPetEquipExp;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public int warPetEquipExp
        {
            get { return _warPetEquipExp; }
            set
            {
                _warPetEquipExp = value;
                warPetEquipExpHasVal = true;
            }
        }
        /// <summary>
        /// The flag survives later assignments, because no member resets it.
        /// </summary>
        private bool warPetEquipExpHasVal;
        public bool warPetEquipExpSpecified => warPetEquipExpHasVal;
    }
}
