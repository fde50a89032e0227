/*
 * Protobuf contract with a required bool, flagged as assigned by its setter, and a repeated int
 * list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1515)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_WarPetEvolutionAsk
    {

        public bool _IsUseCard;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool IsUseCard
        {
            get { return _IsUseCard; }
            set
            {
                _IsUseCard = value;
                IsUseCardHasVal = true;
            }
        }
        private bool IsUseCardHasVal;
        public bool IsUseCardSpecified => IsUseCardHasVal;

        /// <summary>
        /// Deserializing into an instance that already holds items appends to them, under protobuf
        /// merge rules.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<int> TabIdList = new List<int>();

    }
}
