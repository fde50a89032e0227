/*
 * Carries guide growth progress in one container message, id 1885, which holds two repeated lists:
 * per-unit entries under tag 1 and per-chapter entries under tag 2. Each entry class keeps three
 * int fields, each with a setter-raised HasVal flag and a read-only Specified property, so only
 * fields assigned through a property are written. Nothing in this code links a chapter entry to
 * unit entries; ChapterId and Id are separate keys.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATROGuideGrowUpData is the container for guide progress. Units and chapters travel as two
    /// separate repeated fields, and either may be empty.
    /// </summary>
    [global::MessageAttribute((ushort)1885)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuideGrowUpData
    {
        /// <summary>
        /// Unit entries keep their list order when written and read. Duplicate Ids are not
        /// rejected, so two entries with Id 5 both survive a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROGuideGrowUpUnitData> GuideGrowUpUnits = new global::System.Collections.Generic.List<WELTATROGuideGrowUpUnitData>();
        
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<WELTATROGuideGrowUpChapterUnitData> GuideGrowUpChapterUnits = new global::System.Collections.Generic.List<WELTATROGuideGrowUpChapterUnitData>();

    }

    [global::MessageAttribute((ushort)1886)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuideGrowUpUnitData
    {
        private bool IdHasVal = false;
        public int _Id = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified => IdHasVal;
        /// <summary>
        /// Process and Status have their own flags. An entry can be sent with Id alone, and the
        /// other two are then left unwritten rather than sent as 0.
        /// </summary>
        private bool ProcessHasVal = false;
        public int _Process = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Process
        {
            get => _Process;
            set
            {
                _Process = value;
                ProcessHasVal = true;
            }
        }
        public bool ProcessSpecified => ProcessHasVal;
        private bool StatusHasVal = false;
        public int _Status = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Status
        {
            get => _Status;
            set
            {
                _Status = value;
                StatusHasVal = true;
            }
        }
        public bool StatusSpecified => StatusHasVal;
    }

    /// <summary>
    /// WELTATROGuideGrowUpChapterUnitData follows the same HasVal and Specified pattern as
    /// WELTATROGuideGrowUpUnitData, keyed by ChapterId.
    /// </summary>
    [global::MessageAttribute((ushort)1887)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuideGrowUpChapterUnitData
    {
        /// <summary>
        /// ChapterId, ProcessNum and GetStatus are independent. Assigning GetStatus = 1 on a new
        /// entry writes only tag 3, and a reader then sees ChapterId as 0 with ChapterIdSpecified
        /// false.
        /// </summary>
        private bool ChapterIdHasVal = false;
        public int _ChapterId = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ChapterId
        {
            get => _ChapterId;
            set
            {
                _ChapterId = value;
                ChapterIdHasVal = true;
            }
        }
        public bool ChapterIdSpecified => ChapterIdHasVal;
        private bool ProcessNumHasVal = false;
        public int _ProcessNum = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int ProcessNum
        {
            get => _ProcessNum;
            set
            {
                _ProcessNum = value;
                ProcessNumHasVal = true;
            }
        }
        public bool ProcessNumSpecified => ProcessNumHasVal;
        private bool GetStatusHasVal = false;
        public int _GetStatus = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int GetStatus
        {
            get => _GetStatus;
            set
            {
                _GetStatus = value;
                GetStatusHasVal = true;
            }
        }
        public bool GetStatusSpecified => GetStatusHasVal;
    }
}
