/*
 * Protobuf contract for message 781 with three required fields: an int MissionSectionProc on tag
 * 1, a bool IsMissionComplete on tag 2 and a bool IsInit on tag 3. Each setter stores its value
 * and raises a private flag that the matching Specified property returns.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)781)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_Sync_MissionSectionProc
    {
        /// <summary>
        /// The flags start false and only the setters raise them. Writing the public underscored
        /// fields directly leaves the flags unchanged.
        /// </summary>
        private bool MissionSectionProcHasVal;
        public int _MissionSectionProc;
        private bool IsMissionCompleteHasVal;
        public bool _IsMissionComplete;
        private bool IsInitHasVal;
        public bool _IsInit;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MissionSectionProc
        {
            get { return _MissionSectionProc; }
            set
            {
                _MissionSectionProc = value;
                MissionSectionProcHasVal = true;
            }
        }
        public bool MissionSectionProcSpecified
        {
            get { _ = MissionSectionProc; return MissionSectionProcHasVal; }
        }
        /// <summary>
        /// This is a required bool, so its Specified property is needed to tell an assigned false
        /// from a new instance. Both cases read false here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool IsMissionComplete
        {
            get { return _IsMissionComplete; }
            set
            {
                _IsMissionComplete = value;
                IsMissionCompleteHasVal = true;
            }
        }
        public bool IsMissionCompleteSpecified
        {
            get { _ = IsMissionComplete; return IsMissionCompleteHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public bool IsInit
        {
            get { return _IsInit; }
            set
            {
                _IsInit = value;
                IsInitHasVal = true;
            }
        }
        /// <summary>
        /// Like the other two Specified properties, it discards the value it reads and returns only
        /// the flag.
        /// </summary>
        public bool IsInitSpecified
        {
            get { _ = IsInit; return IsInitHasVal; }
        }
    }
}
