/*
 * Defines protobuf-net data contracts for a run of numbered messages. Each class carries a
 * distinct number from 690 to 710 through MessageAttribute, plus a ProtoContract whose members map
 * to fixed wire tags. Every scalar member follows one pattern: a public backing field, a private
 * bool flag, a property whose setter stores the value and raises the flag, and a read-only
 * XSpecified property that reports the flag. That last name matches the Specified convention
 * protobuf-net looks for. Repeated members are List<int> fields created empty with the instance.
 * The classes hold no logic and share no state; each instance only records which values were
 * assigned through its properties.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{

    /// <summary>
    /// The number is per class: the classes here use 690 through 710 in declaration order, with no
    /// gaps or repeats.
    /// </summary>
    [global::MessageAttribute(690)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SynCsData_Ask
    {
        /// <summary>
        /// Starts false, and only the CsEndTime setter turns it on. Nothing in the class resets it,
        /// so once any value has been assigned, even 0, the member counts as specified for the life
        /// of the instance.
        /// </summary>
        private bool CsEndTimeHasVal;
        /// <summary>
        /// Public but not a ProtoMember, so it is not serialized under its own name. Writing
        /// _CsEndTime directly changes what the property returns without raising CsEndTimeHasVal,
        /// which leaves CsEndTimeSpecified false.
        /// </summary>
        public long _CsEndTime;

        /// <summary>
        /// Tag 1 with IsRequired = true tells protobuf-net to write the value even when it is the
        /// default 0. The tag number, not the property name, identifies the field on the wire.
        /// Renaming is therefore wire-neutral, but renumbering breaks agreement with any peer built
        /// from the same contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long CsEndTime
        {
            get
            {
                return _CsEndTime;
            }
            set
            {
                // The value is stored before the flag is raised, and there is no range check, so
                // negative or zero times are accepted and flagged like any other.
                _CsEndTime = value;
                CsEndTimeHasVal = true;
            }
        }

        /// <summary>
        /// Expression-bodied and read-only, so callers cannot clear it. protobuf-net treats a
        /// member named after a property plus Specified as the condition for writing that property.
        /// </summary>
        public bool CsEndTimeSpecified => CsEndTimeHasVal;


        private bool IsLeaveCsHasVal;
        public bool _IsLeaveCs;

        /// <summary>
        /// Optional tag 2. Deserialization assigns through this setter, so after reading a message
        /// that contains the tag, IsLeaveCsSpecified is true even when the received value was
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsLeaveCs
        {
            get
            {
                return _IsLeaveCs;
            }
            set
            {
                _IsLeaveCs = value;
                IsLeaveCsHasVal = true;
            }
        }

        public bool IsLeaveCsSpecified => IsLeaveCsHasVal;


        /// <summary>
        /// Repeated tag 3 with no flag. The list starts empty with the instance, and an empty list
        /// puts nothing on the wire. On deserialization protobuf-net adds each received element to
        /// the existing list. Example: reading elements 4 and 9 into a fresh instance leaves Count
        /// at 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> CopySceneParam = new List<int>();


        private bool IsOnlySynTimeHasVal;
        public bool _IsOnlySynTime;

        /// <summary>
        /// Tags 4 to 7 repeat the optional pattern of IsLeaveCs. A fresh instance returns false or
        /// 0, which cannot be told apart from a received false or 0 except through the matching
        /// Specified property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool IsOnlySynTime
        {
            get
            {
                return _IsOnlySynTime;
            }
            set
            {
                _IsOnlySynTime = value;
                IsOnlySynTimeHasVal = true;
            }
        }

        public bool IsOnlySynTimeSpecified => IsOnlySynTimeHasVal;


        private bool CopySceneStageHasVal;
        public int _CopySceneStage;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int CopySceneStage
        {
            get
            {
                return _CopySceneStage;
            }
            set
            {
                _CopySceneStage = value;
                CopySceneStageHasVal = true;
            }
        }

        public bool CopySceneStageSpecified => CopySceneStageHasVal;


        /// <summary>
        /// Assigning false through the setter still marks this member specified, which is a
        /// different state from never assigning it.
        /// </summary>
        private bool IsOpenCountDownHasVal;
        public bool _IsOpenCountDown;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public bool IsOpenCountDown
        {
            get
            {
                return _IsOpenCountDown;
            }
            set
            {
                _IsOpenCountDown = value;
                IsOpenCountDownHasVal = true;
            }
        }

        public bool IsOpenCountDownSpecified => IsOpenCountDownHasVal;


        /// <summary>
        /// Declared long, so totals above int.MaxValue (2147483647) fit. The wire form is a varint,
        /// and a reader that declared this tag as int could not hold such values.
        /// </summary>
        private bool TotalDamageHasVal;
        public long _TotalDamage;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long TotalDamage
        {
            get
            {
                return _TotalDamage;
            }
            set
            {
                _TotalDamage = value;
                TotalDamageHasVal = true;
            }
        }

        public bool TotalDamageSpecified => TotalDamageHasVal;

    }

    /// <summary>
    /// All four members are required, so a serialized instance always carries tags 1 through 4,
    /// even when Ret, Index, Exp and Lvl are still 0 from construction.
    /// </summary>
    [global::MessageAttribute(691)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LevelUpGodEnginery_Ret
    {
        private bool RetHasVal;
        public int _Ret;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Ret
        {
            get
            {
                return _Ret;
            }
            set
            {
                _Ret = value;
                RetHasVal = true;
            }
        }

        public bool RetSpecified => RetHasVal;


        private bool IndexHasVal;
        public int _Index;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
                IndexHasVal = true;
            }
        }

        public bool IndexSpecified => IndexHasVal;


        private bool ExpHasVal;
        /// <summary>
        /// Exp is int here, while the other Exp members in this file are long. Both encode as
        /// varints, so a number round-trips between them only while it stays in int range; for
        /// example, 3000000000 fits a long Exp but not this one.
        /// </summary>
        public int _Exp;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Exp
        {
            get
            {
                return _Exp;
            }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }

        public bool ExpSpecified => ExpHasVal;


        private bool LvlHasVal;
        public int _Lvl;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Lvl
        {
            get
            {
                return _Lvl;
            }
            set
            {
                _Lvl = value;
                LvlHasVal = true;
            }
        }

        public bool LvlSpecified => LvlHasVal;

    }

    /// <summary>
    /// Index sits at tag 1 here but at tag 2 in GC_LevelUpGodEnginery_Ret, so the two classes do
    /// not line up on the wire even for the member they share. Quality is required at tag 2.
    /// </summary>
    [global::MessageAttribute(692)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_LevelUpGodEnginery_Ask
    {
        private bool IndexHasVal;
        public int _Index;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
                IndexHasVal = true;
            }
        }

        public bool IndexSpecified => IndexHasVal;


        private bool QualityHasVal;
        public int _Quality;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                _Quality = value;
                QualityHasVal = true;
            }
        }

        public bool QualitySpecified => QualityHasVal;

    }

    /// <summary>
    /// Single required member, so a serialized instance is tag 1 with ArtifactId, 0 included.
    /// </summary>
    [global::MessageAttribute(693)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestArtifactCopyScene
    {
        private bool ArtifactIdHasVal;
        public int _ArtifactId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ArtifactId
        {
            get
            {
                return _ArtifactId;
            }
            set
            {
                _ArtifactId = value;
                ArtifactIdHasVal = true;
            }
        }

        public bool ArtifactIdSpecified => ArtifactIdHasVal;

    }

    [global::MessageAttribute(694)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StartArtifactCopyScene
    {
        private bool ArtifactIdHasVal;
        public int _ArtifactId;

        /// <summary>
        /// ArtifactId uses tag 2 and the class has no tag 1. Bytes from
        /// CG_RequestArtifactCopyScene, which puts ArtifactId at tag 1, would therefore not fill
        /// this ArtifactId if read as this type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ArtifactId
        {
            get
            {
                return _ArtifactId;
            }
            set
            {
                _ArtifactId = value;
                ArtifactIdHasVal = true;
            }
        }

        public bool ArtifactIdSpecified => ArtifactIdHasVal;

    }

    /// <summary>
    /// Members are declared out of tag order (1, 2, 5, 6, 3, 4). protobuf-net orders members by
    /// tag, so moving declarations changes nothing on the wire, while editing the numbers does.
    /// </summary>
    [global::MessageAttribute(695)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ArtifactCopySceneEnd
    {
        private bool WinHasVal;
        public bool _Win;

        /// <summary>
        /// Every scalar in this class is optional. A fresh instance reports WinSpecified false
        /// until Win is assigned, and a read that omits tag 1 leaves it false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public bool Win
        {
            get
            {
                return _Win;
            }
            set
            {
                _Win = value;
                WinHasVal = true;
            }
        }

        public bool WinSpecified => WinHasVal;


        private bool ArtifactIdHasVal;
        public int _ArtifactId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ArtifactId
        {
            get
            {
                return _ArtifactId;
            }
            set
            {
                _ArtifactId = value;
                ArtifactIdHasVal = true;
            }
        }

        public bool ArtifactIdSpecified => ArtifactIdHasVal;


        /// <summary>
        /// ItemId and ItemCount are separate repeated lists. Nothing in the class ties their
        /// lengths together, so any pairing by index depends on the code that fills and reads them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public List<int> ItemId = new List<int>();

        /// <summary>
        /// Created empty like ItemId, so an instance built by its constructor always has both lists
        /// non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public List<int> ItemCount = new List<int>();


        private bool DurationHasVal;
        public int _Duration;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                _Duration = value;
                DurationHasVal = true;
            }
        }

        public bool DurationSpecified => DurationHasVal;


        /// <summary>
        /// Exp is a long at tag 4, wider than the int Duration at tag 3.
        /// </summary>
        private bool ExpHasVal;
        public long _Exp;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long Exp
        {
            get
            {
                return _Exp;
            }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }

        public bool ExpSpecified => ExpHasVal;

    }

    /// <summary>
    /// Tags 1 to 10 are required and 11 to 15 optional. A serialized instance always carries at
    /// least ten fields, and the optional ones are added only once their setters have run.
    /// </summary>
    [global::MessageAttribute(696)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncExpCSData
    {
        private bool StageHasVal;
        public int _Stage;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Stage
        {
            get
            {
                return _Stage;
            }
            set
            {
                _Stage = value;
                StageHasVal = true;
            }
        }

        public bool StageSpecified => StageHasVal;


        private bool MonsterKillNumHasVal;
        public int _MonsterKillNum;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int MonsterKillNum
        {
            get
            {
                return _MonsterKillNum;
            }
            set
            {
                _MonsterKillNum = value;
                MonsterKillNumHasVal = true;
            }
        }

        public bool MonsterKillNumSpecified => MonsterKillNumHasVal;


        /// <summary>
        /// Exp, StartTime and ExpLost are long, while the counters around them are int. Moving a
        /// member between the two sizes keeps the varint wire type but narrows what the int side
        /// can hold.
        /// </summary>
        private bool ExpHasVal;
        public long _Exp;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long Exp
        {
            get
            {
                return _Exp;
            }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }

        public bool ExpSpecified => ExpHasVal;


        private bool BuffHasVal;
        public int _Buff;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Buff
        {
            get
            {
                return _Buff;
            }
            set
            {
                _Buff = value;
                BuffHasVal = true;
            }
        }

        public bool BuffSpecified => BuffHasVal;


        private bool ExpPotionHasVal;
        public int _ExpPotion;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ExpPotion
        {
            get
            {
                return _ExpPotion;
            }
            set
            {
                _ExpPotion = value;
                ExpPotionHasVal = true;
            }
        }

        public bool ExpPotionSpecified => ExpPotionHasVal;


        private bool ExpTeamHasVal;
        public int _ExpTeam;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int ExpTeam
        {
            get
            {
                return _ExpTeam;
            }
            set
            {
                _ExpTeam = value;
                ExpTeamHasVal = true;
            }
        }

        public bool ExpTeamSpecified => ExpTeamHasVal;


        private bool StageTimeHasVal;
        public int _StageTime;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int StageTime
        {
            get
            {
                return _StageTime;
            }
            set
            {
                _StageTime = value;
                StageTimeHasVal = true;
            }
        }

        public bool StageTimeSpecified => StageTimeHasVal;


        private bool StartTimeHasVal;
        public long _StartTime;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public long StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
                StartTimeHasVal = true;
            }
        }

        public bool StartTimeSpecified => StartTimeHasVal;


        /// <summary>
        /// Required bool, so it is written even when false and a reader always receives an explicit
        /// value for Start.
        /// </summary>
        private bool StartHasVal;
        public bool _Start;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public bool Start
        {
            get
            {
                return _Start;
            }
            set
            {
                _Start = value;
                StartHasVal = true;
            }
        }

        public bool StartSpecified => StartHasVal;


        private bool ExpLostHasVal;
        public long _ExpLost;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public long ExpLost
        {
            get
            {
                return _ExpLost;
            }
            set
            {
                _ExpLost = value;
                ExpLostHasVal = true;
            }
        }

        public bool ExpLostSpecified => ExpLostHasVal;


        /// <summary>
        /// Tags 11 to 13 are optional, so readers check StageOneStrSpecified, StagetwoTopSpecified
        /// and StagetwoBottomSpecified to tell an unsent member from a zero.
        /// </summary>
        private bool StageOneStrHasVal;
        public int _StageOneStr;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public int StageOneStr
        {
            get
            {
                return _StageOneStr;
            }
            set
            {
                _StageOneStr = value;
                StageOneStrHasVal = true;
            }
        }

        public bool StageOneStrSpecified => StageOneStrHasVal;


        private bool StagetwoTopHasVal;
        public int _StagetwoTop;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public int StagetwoTop
        {
            get
            {
                return _StagetwoTop;
            }
            set
            {
                _StagetwoTop = value;
                StagetwoTopHasVal = true;
            }
        }

        public bool StagetwoTopSpecified => StagetwoTopHasVal;


        private bool StagetwoBottomHasVal;
        public int _StagetwoBottom;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int StagetwoBottom
        {
            get
            {
                return _StagetwoBottom;
            }
            set
            {
                _StagetwoBottom = value;
                StagetwoBottomHasVal = true;
            }
        }

        public bool StagetwoBottomSpecified => StagetwoBottomHasVal;


        /// <summary>
        /// Tags 14 and 15 are long and optional. The same names appear elsewhere in this file with
        /// other tags and settings; for example, YuanShenExpPotion is required tag 3 in
        /// GC_ExpPotion_Ret but optional tag 15 here.
        /// </summary>
        private bool YuanShenExpHasVal;
        public long _YuanShenExp;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public long YuanShenExp
        {
            get
            {
                return _YuanShenExp;
            }
            set
            {
                _YuanShenExp = value;
                YuanShenExpHasVal = true;
            }
        }

        public bool YuanShenExpSpecified => YuanShenExpHasVal;


        private bool YuanShenExpPotionHasVal;
        public long _YuanShenExpPotion;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public long YuanShenExpPotion
        {
            get
            {
                return _YuanShenExpPotion;
            }
            set
            {
                _YuanShenExpPotion = value;
                YuanShenExpPotionHasVal = true;
            }
        }

        public bool YuanShenExpPotionSpecified => YuanShenExpPotionHasVal;

    }

    /// <summary>
    /// Only Type, required at tag 1. GC_ExpEncourage_Ret carries it at tag 2, beside Result at tag
    /// 1.
    /// </summary>
    [global::MessageAttribute(697)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ExpEncourage_Ask
    {
        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;

    }

    [global::MessageAttribute(698)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ExpEncourage_Ret
    {
        private bool ResultHasVal;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified => ResultHasVal;


        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;

    }

    [global::MessageAttribute(699)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ExpPotion_Ask
    {
        private bool ItemGuidHasVal;
        public long _ItemGuid;

        /// <summary>
        /// ItemGuid is a long at tag 1 and Type an int at tag 2. CG_ExpShouHu_Ask has the same
        /// members and tags, so each can be read from the other's bytes; the two differ only in
        /// class and number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get
            {
                return _ItemGuid;
            }
            set
            {
                _ItemGuid = value;
                ItemGuidHasVal = true;
            }
        }

        public bool ItemGuidSpecified => ItemGuidHasVal;


        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;

    }

    /// <summary>
    /// Reply with three required members. ExpPotion is int while YuanShenExpPotion is long, so the
    /// two counts do not share a range.
    /// </summary>
    [global::MessageAttribute(700)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ExpPotion_Ret
    {
        private bool ResultHasVal;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified => ResultHasVal;


        private bool ExpPotionHasVal;
        public int _ExpPotion;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ExpPotion
        {
            get
            {
                return _ExpPotion;
            }
            set
            {
                _ExpPotion = value;
                ExpPotionHasVal = true;
            }
        }

        public bool ExpPotionSpecified => ExpPotionHasVal;


        private bool YuanShenExpPotionHasVal;
        public long _YuanShenExpPotion;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long YuanShenExpPotion
        {
            get
            {
                return _YuanShenExpPotion;
            }
            set
            {
                _YuanShenExpPotion = value;
                YuanShenExpPotionHasVal = true;
            }
        }

        public bool YuanShenExpPotionSpecified => YuanShenExpPotionHasVal;

    }

    [global::MessageAttribute(701)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ExpShouHu_Ask
    {
        private bool ItemGuidHasVal;
        public long _ItemGuid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get
            {
                return _ItemGuid;
            }
            set
            {
                _ItemGuid = value;
                ItemGuidHasVal = true;
            }
        }

        public bool ItemGuidSpecified => ItemGuidHasVal;


        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;

    }

    /// <summary>
    /// Same layout as GC_ExpEncourage_Ret: Result at tag 1 and Type at tag 2, both required.
    /// </summary>
    [global::MessageAttribute(702)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ExpShouHu_Ret
    {
        private bool ResultHasVal;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified => ResultHasVal;


        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;

    }

    /// <summary>
    /// Type and Op are required, followed by three optional long members. A reader learns whether
    /// CurRecord, BestRecord or YuanShenExp were sent only from their Specified properties.
    /// </summary>
    [global::MessageAttribute(703)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ExpCSUI
    {
        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;


        private bool OpHasVal;
        public bool _Op;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool Op
        {
            get
            {
                return _Op;
            }
            set
            {
                _Op = value;
                OpHasVal = true;
            }
        }

        public bool OpSpecified => OpHasVal;


        private bool CurRecordHasVal;
        public long _CurRecord;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long CurRecord
        {
            get
            {
                return _CurRecord;
            }
            set
            {
                _CurRecord = value;
                CurRecordHasVal = true;
            }
        }

        public bool CurRecordSpecified => CurRecordHasVal;


        private bool BestRecordHasVal;
        public long _BestRecord;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long BestRecord
        {
            get
            {
                return _BestRecord;
            }
            set
            {
                _BestRecord = value;
                BestRecordHasVal = true;
            }
        }

        public bool BestRecordSpecified => BestRecordHasVal;


        private bool YuanShenExpHasVal;
        public long _YuanShenExp;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public long YuanShenExp
        {
            get
            {
                return _YuanShenExp;
            }
            set
            {
                _YuanShenExp = value;
                YuanShenExpHasVal = true;
            }
        }

        public bool YuanShenExpSpecified => YuanShenExpHasVal;

    }

    /// <summary>
    /// Seven required members, so every serialized instance carries tags 1 to 7. No member is
    /// checked against another, for example CurStage against TotalStage or CurScore against
    /// TotalScore.
    /// </summary>
    [global::MessageAttribute(704)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncBrawlCSData
    {
        private bool PlayerKillScoreHasVal;
        public int _PlayerKillScore;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PlayerKillScore
        {
            get
            {
                return _PlayerKillScore;
            }
            set
            {
                _PlayerKillScore = value;
                PlayerKillScoreHasVal = true;
            }
        }

        public bool PlayerKillScoreSpecified => PlayerKillScoreHasVal;


        /// <summary>
        /// Tag 2 identifies this member on the wire, so renaming the property leaves serialized
        /// data unchanged but affects any code that refers to it by name.
        /// </summary>
        private bool MosnterKillScoreHasVal;
        public int _MosnterKillScore;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int MosnterKillScore
        {
            get
            {
                return _MosnterKillScore;
            }
            set
            {
                _MosnterKillScore = value;
                MosnterKillScoreHasVal = true;
            }
        }

        public bool MosnterKillScoreSpecified => MosnterKillScoreHasVal;


        private bool CurStageHasVal;
        public int _CurStage;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CurStage
        {
            get
            {
                return _CurStage;
            }
            set
            {
                _CurStage = value;
                CurStageHasVal = true;
            }
        }

        public bool CurStageSpecified => CurStageHasVal;


        private bool TotalStageHasVal;
        public int _TotalStage;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int TotalStage
        {
            get
            {
                return _TotalStage;
            }
            set
            {
                _TotalStage = value;
                TotalStageHasVal = true;
            }
        }

        public bool TotalStageSpecified => TotalStageHasVal;


        private bool CurScoreHasVal;
        public int _CurScore;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int CurScore
        {
            get
            {
                return _CurScore;
            }
            set
            {
                _CurScore = value;
                CurScoreHasVal = true;
            }
        }

        public bool CurScoreSpecified => CurScoreHasVal;


        private bool TotalScoreHasVal;
        public int _TotalScore;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int TotalScore
        {
            get
            {
                return _TotalScore;
            }
            set
            {
                _TotalScore = value;
                TotalScoreHasVal = true;
            }
        }

        public bool TotalScoreSpecified => TotalScoreHasVal;


        private bool ExpHasVal;
        public long _Exp;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public long Exp
        {
            get
            {
                return _Exp;
            }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }

        public bool ExpSpecified => ExpHasVal;

    }

    /// <summary>
    /// Op is required at tag 1. LeaveTime is optional at tag 2, so its Specified property separates
    /// an omitted time from a sent 0.
    /// </summary>
    [global::MessageAttribute(705)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BrawlCSUI
    {
        private bool OpHasVal;
        public bool _Op;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Op
        {
            get
            {
                return _Op;
            }
            set
            {
                _Op = value;
                OpHasVal = true;
            }
        }

        public bool OpSpecified => OpHasVal;


        private bool LeaveTimeHasVal;
        public long _LeaveTime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long LeaveTime
        {
            get
            {
                return _LeaveTime;
            }
            set
            {
                _LeaveTime = value;
                LeaveTimeHasVal = true;
            }
        }

        public bool LeaveTimeSpecified => LeaveTimeHasVal;

    }

    /// <summary>
    /// CG_EnterBrawlCS and CG_GetBrawlReward share one layout, a single required int Param1 at tag
    /// 1. Their replies likewise share a single required Result at tag 1, so only the class and its
    /// number set each pair apart.
    /// </summary>
    [global::MessageAttribute(706)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EnterBrawlCS
    {
        private bool Param1HasVal;
        public int _Param1;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Param1
        {
            get
            {
                return _Param1;
            }
            set
            {
                _Param1 = value;
                Param1HasVal = true;
            }
        }

        public bool Param1Specified => Param1HasVal;

    }

    [global::MessageAttribute(707)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_EnterBrawlCS_Ret
    {
        private bool ResultHasVal;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified => ResultHasVal;

    }

    [global::MessageAttribute(708)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetBrawlReward
    {
        private bool Param1HasVal;
        public int _Param1;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Param1
        {
            get
            {
                return _Param1;
            }
            set
            {
                _Param1 = value;
                Param1HasVal = true;
            }
        }

        public bool Param1Specified => Param1HasVal;

    }

    [global::MessageAttribute(709)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetBrawlReward_Ret
    {
        private bool ResultHasVal;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }

        public bool ResultSpecified => ResultHasVal;

    }

    /// <summary>
    /// Type at tag 1 and GuaJiSet at tag 2 are both required, so a false GuaJiSet is still written
    /// explicitly.
    /// </summary>
    [global::MessageAttribute(710)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GuaJiSet_Ask
    {
        private bool TypeHasVal;
        public int _Type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        public bool TypeSpecified => TypeHasVal;


        private bool GuaJiSetHasVal;
        public bool _GuaJiSet;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool GuaJiSet
        {
            get
            {
                return _GuaJiSet;
            }
            set
            {
                _GuaJiSet = value;
                GuaJiSetHasVal = true;
            }
        }

        public bool GuaJiSetSpecified => GuaJiSetHasVal;
    }

}
