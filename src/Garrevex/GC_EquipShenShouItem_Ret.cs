/*
 * Protobuf contract for message 763 with the same three fields as message 762: a required int Id
 * on tag 1, a required long Guid on tag 2 and an optional bool IsUnEquip on tag 3. Each setter
 * stores its value and raises its own private flag, and each Specified property returns that flag.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)763)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_EquipShenShouItem_Ret
    {
        private bool IdHasVal;
        public int _Id;
        private bool GuidHasVal;
        public long _Guid;
        /// <summary>
        /// The flags start false and only the setters raise them. Writing the public underscored
        /// fields directly leaves the flags unchanged.
        /// </summary>
        private bool IsUnEquipHasVal;
        public bool _IsUnEquip;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public bool IsUnEquip
        {
            get { return _IsUnEquip; }
            set
            {
                _IsUnEquip = value;
                IsUnEquipHasVal = true;
            }
        }
        /// <summary>
        /// Stays false until IsUnEquip is assigned, so an untouched false differs from an assigned
        /// false.
        /// </summary>
        public bool IsUnEquipSpecified
        {
            get { _ = IsUnEquip; return IsUnEquipHasVal; }
        }
    }
}
