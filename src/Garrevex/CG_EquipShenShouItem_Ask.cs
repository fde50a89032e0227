namespace Garrevex
{
    /// <summary>
    /// Protobuf contract for message 762 with three fields: a required int Id on tag 1, a required
    /// long Guid on tag 2 and an optional bool IsUnEquip on tag 3. Each property setter stores the
    /// value and raises its own private flag, and each Specified property returns that flag.
    /// </summary>
    [global::MessageAttribute((ushort)762)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_EquipShenShouItem_Ask
    {
        /// <summary>
        /// The flags start false and only the matching setter raises them. Writing the public
        /// underscored fields directly leaves the flags unchanged.
        /// </summary>
        private bool IdHasVal;
        public int _Id;
        private bool GuidHasVal;
        public long _Guid;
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
        /// <summary>
        /// This field is optional, unlike tags 1 and 2. IsUnEquipSpecified stays false until this
        /// setter runs, which tells an unset false apart from an assigned false.
        /// </summary>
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
        public bool IsUnEquipSpecified
        {
            get { _ = IsUnEquip; return IsUnEquipHasVal; }
        }
    }
}
