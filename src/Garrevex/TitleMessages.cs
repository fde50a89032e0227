/*
 * Declares the protobuf-net message contracts for one block of client and server exchanges:
 * titles, charms, buff attributes, PeiShi data, skill additions, suit stones, equipment, item
 * boxes, poses, team gathering, world transfer, teammate positions and tips. Each class is tagged
 * with a MessageAttribute number, running from 465 to 495, and a ProtoContract. Almost every
 * scalar member follows one pattern: a public backing field, a ProtoMember property whose setter
 * also raises a private HasVal flag, and a read-only Specified property that reports that flag.
 * Repeated members are plain list fields with no flag. The classes hold no behaviour beyond that,
 * so what the numbers mean is decided by the code that builds and handles them.
 */
using System.Collections.Generic; using ProtoBuf;
using Garrevex;
namespace Garrevex
{

#region Send Receive
/// <summary>
/// Carries one required int. Its members show the pattern the rest of the file repeats. The
/// ProtoMember attribute sits on the property and not on the field, so protobuf-net reads and
/// writes Id through the setter, and a value read from the stream raises IdHasVal as well.
/// </summary>
[MessageAttribute(465)]
[ProtoContract]
public class GC_NewTitle
{
	/// <summary>
	/// Only the Id setter sets this flag, and nothing clears it. A new instance therefore reports
	/// IdSpecified as false while Id reads 0; after Id = 0 it reports true, though the value is
	/// unchanged.
	/// </summary>
	private bool IdHasVal;
	/// <summary>
	/// Public, so other code can write it directly. A direct write changes the value without
	/// raising IdHasVal, so IdSpecified would stay false.
	/// </summary>
	public int _Id = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get { return _Id; }
		set { _Id = value;
		IdHasVal = true; }
	}
	public bool IdSpecified
	{
		// The result depends only on the flag, never on the value. A default 0 and an explicit 0
		// are told apart only by whether the setter ran.
		get { var x = Id; return IdHasVal; }
	}
}

/// <summary>
/// Has no members, so its serialized body is empty. Only the message number distinguishes it from
/// the other empty contracts.
/// </summary>
[MessageAttribute(466)]
[ProtoContract]
public class CG_MakeGodWordCharm
{
}

/// <summary>
/// Empty like CG_MakeGodWordCharm. Any result it carries is the fact that it was sent, tagged with
/// its own number.
/// </summary>
[MessageAttribute(467)]
[ProtoContract]
public class GC_MakeGodWordCharmRet
{
}

/// <summary>
/// Holds a required bool and a required long. Both keep separate flags, so either can report
/// Specified without the other.
/// </summary>
[MessageAttribute(468)]
[ProtoContract]
public class CG_ResetGodWordCharm
{
	private bool IsResetCharmHasVal;
	public bool _IsResetCharm = default(bool);
	/// <summary>
	/// For a bool, the flag is the only way to tell an explicit false from a field that was never
	/// assigned.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public bool IsResetCharm
	{
		get { return _IsResetCharm; }
		set { _IsResetCharm = value;
		IsResetCharmHasVal = true; }
	}
	public bool IsResetCharmSpecified
	{
		get { var x = IsResetCharm; return IsResetCharmHasVal; }
	}
	private bool ItemGuidHasVal;
	public long _ItemGuid = default(long);
	[ProtoMember(2, IsRequired = true)]
	public long ItemGuid
	{
		get { return _ItemGuid; }
		set { _ItemGuid = value;
		ItemGuidHasVal = true; }
	}
	public bool ItemGuidSpecified
	{
		get { var x = ItemGuid; return ItemGuidHasVal; }
	}
}

/// <summary>
/// Mixes three flagged scalars with an untagged list. The list sits at field number 2, between the
/// ImpactId and StartTime members.
/// </summary>
[MessageAttribute(469)]
[ProtoContract]
public class GC_Buff_UpdateAttr
{
	private bool ImpactIdHasVal;
	public int _ImpactId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int ImpactId
	{
		get { return _ImpactId; }
		set { _ImpactId = value;
		ImpactIdHasVal = true; }
	}
	public bool ImpactIdSpecified
	{
		get { var x = ImpactId; return ImpactIdHasVal; }
	}
	/// <summary>
	/// Has no HasVal or Specified pair, unlike the scalars around it. It starts as an empty list,
	/// so code that reads or appends to it needs no null check unless a caller replaces the list
	/// with null.
	/// </summary>
	[ProtoMember(2)]
	public List<int> Attrs = new List<int>();
	private bool StartTimeHasVal;
	public long _StartTime = default(long);
	/// <summary>
	/// A long, while Duration below is an int. The two cover different ranges, so one cannot be
	/// copied into the other without a cast.
	/// </summary>
	[ProtoMember(3, IsRequired = true)]
	public long StartTime
	{
		get { return _StartTime; }
		set { _StartTime = value;
		StartTimeHasVal = true; }
	}
	public bool StartTimeSpecified
	{
		get { var x = StartTime; return StartTimeHasVal; }
	}
	private bool DurationHasVal;
	public int _Duration = default(int);
	[ProtoMember(4, IsRequired = true)]
	public int Duration
	{
		get { return _Duration; }
		set { _Duration = value;
		DurationHasVal = true; }
	}
	public bool DurationSpecified
	{
		get { var x = Duration; return DurationHasVal; }
	}
}

/// <summary>
/// Only Type is marked required. TitleId and ItemGuid are declared with IsRequired = false, so a
/// sender can fill just the fields a given Type needs and leave the rest unassigned.
/// </summary>
[MessageAttribute(470)]
[ProtoContract]
public class CG_RequestTitle
{
	private bool TypeHasVal;
	public int _Type = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Type
	{
		get { return _Type; }
		set { _Type = value;
		TypeHasVal = true; }
	}
	public bool TypeSpecified
	{
		get { var x = Type; return TypeHasVal; }
	}
	private bool TitleIdHasVal;
	public int _TitleId = default(int);
	/// <summary>
	/// Optional field. A handler can check TitleIdSpecified to tell an assigned 0 from a field that
	/// was never set on this instance.
	/// </summary>
	[ProtoMember(2, IsRequired = false)]
	public int TitleId
	{
		get { return _TitleId; }
		set { _TitleId = value;
		TitleIdHasVal = true; }
	}
	public bool TitleIdSpecified
	{
		get { var x = TitleId; return TitleIdHasVal; }
	}
	private bool ItemGuidHasVal;
	public long _ItemGuid = default(long);
	[ProtoMember(3, IsRequired = false)]
	public long ItemGuid
	{
		get { return _ItemGuid; }
		set { _ItemGuid = value;
		ItemGuidHasVal = true; }
	}
	public bool ItemGuidSpecified
	{
		get { var x = ItemGuid; return ItemGuidHasVal; }
	}
}

/// <summary>
/// Pairs two required ints with a list of WELTATROTitleUnitData that can be empty. Unlike those
/// ints, the list carries no Specified flag.
/// </summary>
[MessageAttribute(471)]
[ProtoContract]
public class GC_RetTitle
{
	private bool TypeHasVal;
	public int _Type = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Type
	{
		get { return _Type; }
		set { _Type = value;
		TypeHasVal = true; }
	}
	public bool TypeSpecified
	{
		get { var x = Type; return TypeHasVal; }
	}
	private bool CurTitleHasVal;
	public int _CurTitle = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int CurTitle
	{
		get { return _CurTitle; }
		set { _CurTitle = value;
		CurTitleHasVal = true; }
	}
	public bool CurTitleSpecified
	{
		get { var x = CurTitle; return CurTitleHasVal; }
	}
	[ProtoMember(3)]
	public List<WELTATROTitleUnitData> Data = new List<WELTATROTitleUnitData>();
}

[MessageAttribute(472)]
[ProtoContract]
public class CG_ChangeTitle
{
	/// <summary>
	/// Same shape as GC_NewTitle: one required int Id at field number 1, under a different message
	/// number.
	/// </summary>
	private bool IdHasVal;
	public int _Id = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get { return _Id; }
		set { _Id = value;
		IdHasVal = true; }
	}
	public bool IdSpecified
	{
		get { var x = Id; return IdHasVal; }
	}
}

[MessageAttribute(473)]
[ProtoContract]
public class GC_RetChangeTitle
{
	/// <summary>
	/// Echoes an Id at field 1 next to a required Result at field 2. The code gives no meaning to
	/// Result's values.
	/// </summary>
	private bool IdHasVal;
	public int _Id = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get { return _Id; }
		set { _Id = value;
		IdHasVal = true; }
	}
	public bool IdSpecified
	{
		get { var x = Id; return IdHasVal; }
	}
	private bool ResultHasVal;
	public int _Result = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int Result
	{
		get { return _Result; }
		set { _Result = value;
		ResultHasVal = true; }
	}
	public bool ResultSpecified
	{
		// Reads through this.Result, which is the same property the other getters use, so the
		// result is still just the flag.
		get { var x = this.Result; return ResultHasVal; }
	}
}

/// <summary>
/// Its only member is a list of longs at field number 1. An instance with an empty list serializes
/// to an empty body.
/// </summary>
[MessageAttribute(474)]
[ProtoContract]
public class CG_PeishiDecompose_Ask
{
	[ProtoMember(1)]
	public List<long> List = new List<long>();
}

/// <summary>
/// Holds two required int ids and a list of WELTATROPeiShiUnitData. The ids and the list are
/// assigned independently; nothing here keeps them consistent.
/// </summary>
[MessageAttribute(475)]
[ProtoContract]
public class GC_SyncPeiShiData
{
	private bool CurHeadPeiShiIdHasVal;
	public int _CurHeadPeiShiId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int CurHeadPeiShiId
	{
		get { return _CurHeadPeiShiId; }
		set { _CurHeadPeiShiId = value;
		CurHeadPeiShiIdHasVal = true; }
	}
	public bool CurHeadPeiShiIdSpecified
	{
		get { var x = CurHeadPeiShiId; return CurHeadPeiShiIdHasVal; }
	}
	private bool CurChatPeiShiIdHasVal;
	public int _CurChatPeiShiId = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int CurChatPeiShiId
	{
		get { return _CurChatPeiShiId; }
		set { _CurChatPeiShiId = value;
		CurChatPeiShiIdHasVal = true; }
	}
	public bool CurChatPeiShiIdSpecified
	{
		get { var x = CurChatPeiShiId; return CurChatPeiShiIdHasVal; }
	}
	[ProtoMember(3)]
	public List<WELTATROPeiShiUnitData> PeiShiList = new List<WELTATROPeiShiUnitData>();
}

[MessageAttribute(476)]
[ProtoContract]
public class CG_Peishi_Ask
{
	/// <summary>
	/// OptType and ID are required, while ItemGuid at field 3 is optional. Whether ItemGuid is
	/// needed is left to the code that builds the request.
	/// </summary>
	private bool OptTypeHasVal;
	public int _OptType = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int OptType
	{
		get { return _OptType; }
		set { _OptType = value;
		OptTypeHasVal = true; }
	}
	public bool OptTypeSpecified
	{
		get { var x = OptType; return OptTypeHasVal; }
	}
	private bool IDHasVal;
	public int _ID = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int ID
	{
		get { return _ID; }
		set { _ID = value;
		IDHasVal = true; }
	}
	public bool IDSpecified
	{
		get { var x = ID; return IDHasVal; }
	}
	private bool ItemGuidHasVal;
	public long _ItemGuid = default(long);
	[ProtoMember(3, IsRequired = false)]
	public long ItemGuid
	{
		get { return _ItemGuid; }
		set { _ItemGuid = value;
		ItemGuidHasVal = true; }
	}
	public bool ItemGuidSpecified
	{
		get { var x = ItemGuid; return ItemGuidHasVal; }
	}
}

[MessageAttribute(477)]
[ProtoContract]
public class GC_PeiShi_Ret
{
	/// <summary>
	/// OptType and ID sit at the same field numbers as in CG_Peishi_Ask. A reply can therefore be
	/// matched to its request on the same two values.
	/// </summary>
	private bool OptTypeHasVal;
	public int _OptType = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int OptType
	{
		get { return _OptType; }
		set { _OptType = value;
		OptTypeHasVal = true; }
	}
	public bool OptTypeSpecified
	{
		get { var x = OptType; return OptTypeHasVal; }
	}
	private bool IDHasVal;
	public int _ID = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int ID
	{
		get { return _ID; }
		set { _ID = value;
		IDHasVal = true; }
	}
	public bool IDSpecified
	{
		get { var x = ID; return IDHasVal; }
	}
	private bool PeiShiUnitHasVal;
	/// <summary>
	/// Defaults to null, since WELTATROPeiShiUnitData is a reference type used with default().
	/// </summary>
	public WELTATROPeiShiUnitData _PeiShiUnit = default(WELTATROPeiShiUnitData);
	[ProtoMember(3, IsRequired = false)]
	public WELTATROPeiShiUnitData PeiShiUnit
	{
		get { return _PeiShiUnit; }
		set { _PeiShiUnit = value;
		PeiShiUnitHasVal = true; }
	}
	public bool PeiShiUnitSpecified
	{
		// For reference members the check adds a null test. Setting PeiShiUnit to null still
		// raises the flag, yet PeiShiUnitSpecified returns false, so a null unit counts as absent.
		get { return this.PeiShiUnit != null && PeiShiUnitHasVal; }
	}
}

[MessageAttribute(478)]
[ProtoContract]
public class GC_RefreshSkillAddtion
{
	/// <summary>
	/// The element type, SkillAddtion, is declared just below. It carries its own MessageAttribute,
	/// so it serves both as a list element here and as a numbered contract.
	/// </summary>
	[ProtoMember(1)]
	public List<SkillAddtion> SkillAddtions = new List<SkillAddtion>();
}

[MessageAttribute(479)]
[ProtoContract]
public class SkillAddtion
{
	/// <summary>
	/// SkillBaseId and SkillAddLevel are both required, so each element is expected to carry both
	/// values.
	/// </summary>
	private bool SkillBaseIdHasVal;
	public int _SkillBaseId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int SkillBaseId
	{
		get { return _SkillBaseId; }
		set { _SkillBaseId = value;
		SkillBaseIdHasVal = true; }
	}
	public bool SkillBaseIdSpecified
	{
		get { var x = SkillBaseId; return SkillBaseIdHasVal; }
	}
	private bool SkillAddLevelHasVal;
	public int _SkillAddLevel = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int SkillAddLevel
	{
		get { return _SkillAddLevel; }
		set { _SkillAddLevel = value;
		SkillAddLevelHasVal = true; }
	}
	public bool SkillAddLevelSpecified
	{
		get { var x = SkillAddLevel; return SkillAddLevelHasVal; }
	}
}

/// <summary>
/// Field order is Component, Index, Type. GC_EquipSetStoneRet uses the same three names with Type
/// moved to field 1, so the numbers cannot be copied from one contract to the other.
/// </summary>
[MessageAttribute(480)]
[ProtoContract]
public class CG_EquipSuitStone_Ask
{
	private bool ComponentHasVal;
	public int _Component = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Component
	{
		get { return _Component; }
		set { _Component = value;
		ComponentHasVal = true; }
	}
	public bool ComponentSpecified
	{
		get { var x = Component; return ComponentHasVal; }
	}
	private bool IndexHasVal;
	public int _Index = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int Index
	{
		get { return _Index; }
		set { _Index = value;
		IndexHasVal = true; }
	}
	public bool IndexSpecified
	{
		get { var x = Index; return IndexHasVal; }
	}
	private bool TypeHasVal;
	public int _Type = default(int);
	[ProtoMember(3, IsRequired = true)]
	public int Type
	{
		get { return _Type; }
		set { _Type = value;
		TypeHasVal = true; }
	}
	public bool TypeSpecified
	{
		get { var x = Type; return TypeHasVal; }
	}
}

[MessageAttribute(481)]
[ProtoContract]
public class GC_EquipSetStoneRet
{
	/// <summary>
	/// Type is field 1 here, unlike field 3 in CG_EquipSuitStone_Ask. Serialization depends on
	/// these numbers, so each contract has to be edited separately.
	/// </summary>
	private bool TypeHasVal;
	public int _Type = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int Type
	{
		get { return _Type; }
		set { _Type = value;
		TypeHasVal = true; }
	}
	public bool TypeSpecified
	{
		get { var x = Type; return TypeHasVal; }
	}
	private bool ComponentHasVal;
	public int _Component = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int Component
	{
		get { return _Component; }
		set { _Component = value;
		ComponentHasVal = true; }
	}
	public bool ComponentSpecified
	{
		get { var x = Component; return ComponentHasVal; }
	}
	private bool IndexHasVal;
	public int _Index = default(int);
	[ProtoMember(3, IsRequired = true)]
	public int Index
	{
		get { return _Index; }
		set { _Index = value;
		IndexHasVal = true; }
	}
	public bool IndexSpecified
	{
		get { var x = Index; return IndexHasVal; }
	}
	private bool StoneHasVal;
	public WELTATROSuitStone _Stone = default(WELTATROSuitStone);
	/// <summary>
	/// Marked required, yet StoneSpecified still returns false when Stone is null. A reply built
	/// without assigning Stone reports it as unspecified.
	/// </summary>
	[ProtoMember(4, IsRequired = true)]
	public WELTATROSuitStone Stone
	{
		get { return _Stone; }
		set { _Stone = value;
		StoneHasVal = true; }
	}
	public bool StoneSpecified
	{
		get { return this.Stone != null && StoneHasVal; }
	}
}

[MessageAttribute(482)]
[ProtoContract]
public class GC_UpdateEquip
{
	private bool EquipItemHasVal;
	public WELTATROEquipItem _EquipItem = default(WELTATROEquipItem);
	/// <summary>
	/// A single required WELTATROEquipItem, which starts as null. The same null-and-flag rule as
	/// Stone governs EquipItemSpecified.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public WELTATROEquipItem EquipItem
	{
		get { return _EquipItem; }
		set { _EquipItem = value;
		EquipItemHasVal = true; }
	}
	public bool EquipItemSpecified
	{
		get { return this.EquipItem != null && EquipItemHasVal; }
	}
}

[MessageAttribute(483)]
[ProtoContract]
public class GC_ShowCSItemBox
{
	/// <summary>
	/// FirstBoxId and SecondBoxId are separate required ints with separate flags. Assigning one
	/// does not mark the other as specified.
	/// </summary>
	private bool FirstBoxIdHasVal;
	public int _FirstBoxId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int FirstBoxId
	{
		get { return _FirstBoxId; }
		set { _FirstBoxId = value;
		FirstBoxIdHasVal = true; }
	}
	public bool FirstBoxIdSpecified
	{
		get { var x = FirstBoxId; return FirstBoxIdHasVal; }
	}
	private bool SecondBoxIdHasVal;
	public int _SecondBoxId = default(int);
	[ProtoMember(2, IsRequired = true)]
	public int SecondBoxId
	{
		get { return _SecondBoxId; }
		set { _SecondBoxId = value;
		SecondBoxIdHasVal = true; }
	}
	public bool SecondBoxIdSpecified
	{
		get { var x = SecondBoxId; return SecondBoxIdHasVal; }
	}
}

[MessageAttribute(484)]
[ProtoContract]
public class CG_OpenCSItemBox
{
	/// <summary>
	/// One required BoxId. It is named like FirstBoxId and SecondBoxId above, but no code here
	/// links them.
	/// </summary>
	private bool BoxIdHasVal;
	public int _BoxId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int BoxId
	{
		get { return _BoxId; }
		set { _BoxId = value;
		BoxIdHasVal = true; }
	}
	public bool BoxIdSpecified
	{
		get { var x = BoxId; return BoxIdHasVal; }
	}
}

[MessageAttribute(485)]
[ProtoContract]
public class CG_PlayPose
{
	/// <summary>
	/// One required int. Its relation to the long in GC_UpdatePoses is not expressed in this code.
	/// </summary>
	private bool PoseIdHasVal;
	public int _PoseId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int PoseId
	{
		get { return _PoseId; }
		set { _PoseId = value;
		PoseIdHasVal = true; }
	}
	public bool PoseIdSpecified
	{
		get { var x = PoseId; return PoseIdHasVal; }
	}
}

[MessageAttribute(486)]
[ProtoContract]
public class GC_UpdatePoses
{
	private bool PosesHasVal;
	/// <summary>
	/// Declared as a long rather than an int, so it holds 64 bits. Code that copies it into an int
	/// field would lose the upper half.
	/// </summary>
	public long _Poses = default(long);
	[ProtoMember(1, IsRequired = true)]
	public long Poses
	{
		get { return _Poses; }
		set { _Poses = value;
		PosesHasVal = true; }
	}
	public bool PosesSpecified
	{
		get { var x = Poses; return PosesHasVal; }
	}
}

[MessageAttribute(487)]
[ProtoContract]
public class GC_GatherTeamMem
{
	/// <summary>
	/// Position is carried as X and Z floats only, with no third coordinate. The scene is
	/// identified by two ints: TargetSceneClassId at field 1 and TargetSceneInstId at field 4.
	/// </summary>
	private bool TargetSceneClassIdHasVal;
	public int _TargetSceneClassId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int TargetSceneClassId
	{
		get { return _TargetSceneClassId; }
		set { _TargetSceneClassId = value;
		TargetSceneClassIdHasVal = true; }
	}
	public bool TargetSceneClassIdSpecified
	{
		get { var x = TargetSceneClassId; return TargetSceneClassIdHasVal; }
	}
	private bool TargetPosXHasVal;
	public float _TargetPosX = default(float);
	[ProtoMember(2, IsRequired = true)]
	public float TargetPosX
	{
		get { return _TargetPosX; }
		set { _TargetPosX = value;
		TargetPosXHasVal = true; }
	}
	public bool TargetPosXSpecified
	{
		get { var x = TargetPosX; return TargetPosXHasVal; }
	}
	private bool TargetPosZHasVal;
	public float _TargetPosZ = default(float);
	[ProtoMember(3, IsRequired = true)]
	public float TargetPosZ
	{
		get { return _TargetPosZ; }
		set { _TargetPosZ = value;
		TargetPosZHasVal = true; }
	}
	public bool TargetPosZSpecified
	{
		get { var x = TargetPosZ; return TargetPosZHasVal; }
	}
	private bool TargetSceneInstIdHasVal;
	public int _TargetSceneInstId = default(int);
	[ProtoMember(4, IsRequired = true)]
	public int TargetSceneInstId
	{
		get { return _TargetSceneInstId; }
		set { _TargetSceneInstId = value;
		TargetSceneInstIdHasVal = true; }
	}
	public bool TargetSceneInstIdSpecified
	{
		get { var x = TargetSceneInstId; return TargetSceneInstIdHasVal; }
	}
}

[MessageAttribute(488)]
[ProtoContract]
public class CG_GatherTeamMem
{
	/// <summary>
	/// Fields 1 to 4 match GC_GatherTeamMem in number, name and type. Field 5, Result, appears only
	/// in this contract.
	/// </summary>
	private bool TargetSceneClassIdHasVal;
	public int _TargetSceneClassId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int TargetSceneClassId
	{
		get { return _TargetSceneClassId; }
		set { _TargetSceneClassId = value;
		TargetSceneClassIdHasVal = true; }
	}
	public bool TargetSceneClassIdSpecified
	{
		get { var x = TargetSceneClassId; return TargetSceneClassIdHasVal; }
	}
	private bool TargetPosXHasVal;
	public float _TargetPosX = default(float);
	[ProtoMember(2, IsRequired = true)]
	public float TargetPosX
	{
		get { return _TargetPosX; }
		set { _TargetPosX = value;
		TargetPosXHasVal = true; }
	}
	public bool TargetPosXSpecified
	{
		get { var x = TargetPosX; return TargetPosXHasVal; }
	}
	private bool TargetPosZHasVal;
	public float _TargetPosZ = default(float);
	[ProtoMember(3, IsRequired = true)]
	public float TargetPosZ
	{
		get { return _TargetPosZ; }
		set { _TargetPosZ = value;
		TargetPosZHasVal = true; }
	}
	public bool TargetPosZSpecified
	{
		get { var x = TargetPosZ; return TargetPosZHasVal; }
	}
	private bool TargetSceneInstIdHasVal;
	public int _TargetSceneInstId = default(int);
	[ProtoMember(4, IsRequired = true)]
	public int TargetSceneInstId
	{
		get { return _TargetSceneInstId; }
		set { _TargetSceneInstId = value;
		TargetSceneInstIdHasVal = true; }
	}
	public bool TargetSceneInstIdSpecified
	{
		get { var x = TargetSceneInstId; return TargetSceneInstIdHasVal; }
	}
	private bool ResultHasVal;
	public int _Result = default(int);
	/// <summary>
	/// Required int result with no fixed set of values in this code. Its flag behaves like every
	/// other scalar's.
	/// </summary>
	[ProtoMember(5, IsRequired = true)]
	public int Result
	{
		get { return _Result; }
		set { _Result = value;
		ResultHasVal = true; }
	}
	public bool ResultSpecified
	{
		get { var x = this.Result; return ResultHasVal; }
	}
}

[MessageAttribute(489)]
[ProtoContract]
public class CG_WorldTrans
{
	/// <summary>
	/// CG_WorldTrans and GC_WorldTrans each hold only a required SceneId at field 1. They differ
	/// only in their message numbers.
	/// </summary>
	private bool SceneIdHasVal;
	public int _SceneId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int SceneId
	{
		get { return _SceneId; }
		set { _SceneId = value;
		SceneIdHasVal = true; }
	}
	public bool SceneIdSpecified
	{
		get { var x = SceneId; return SceneIdHasVal; }
	}
}

[MessageAttribute(490)]
[ProtoContract]
public class GC_WorldTrans
{
	private bool SceneIdHasVal;
	public int _SceneId = default(int);
	[ProtoMember(1, IsRequired = true)]
	public int SceneId
	{
		get { return _SceneId; }
		set { _SceneId = value;
		SceneIdHasVal = true; }
	}
	public bool SceneIdSpecified
	{
		get { var x = SceneId; return SceneIdHasVal; }
	}
}

/// <summary>
/// Empty, so the message number is its whole content. The reply is expected to arrive as
/// GC_RetTeamerPosits.
/// </summary>
[MessageAttribute(491)]
[ProtoContract]
public class CG_RequestTeamerPosits
{
}

[MessageAttribute(492)]
[ProtoContract]
public class CG_RequestSetScenePos
{
	/// <summary>
	/// PosX and PosZ follow the same X and Z convention as the gather and teammate contracts, with
	/// no third coordinate.
	/// </summary>
	private bool PosXHasVal;
	public float _PosX = default(float);
	[ProtoMember(1, IsRequired = true)]
	public float PosX
	{
		get { return _PosX; }
		set { _PosX = value;
		PosXHasVal = true; }
	}
	public bool PosXSpecified
	{
		get { var x = PosX; return PosXHasVal; }
	}
	private bool PosZHasVal;
	public float _PosZ = default(float);
	[ProtoMember(2, IsRequired = true)]
	public float PosZ
	{
		get { return _PosZ; }
		set { _PosZ = value;
		PosZHasVal = true; }
	}
	public bool PosZSpecified
	{
		get { var x = PosZ; return PosZHasVal; }
	}
}

/// <summary>
/// Each element combines a user id, a leader flag, a scene id and an X/Z position. All five fields
/// are required and each is flagged separately.
/// </summary>
[MessageAttribute(493)]
[ProtoContract]
public class TeamerPosits
{
	private bool UserGuidHasVal;
	public long _UserGuid = default(long);
	[ProtoMember(1, IsRequired = true)]
	public long UserGuid
	{
		get { return _UserGuid; }
		set { _UserGuid = value;
		UserGuidHasVal = true; }
	}
	public bool UserGuidSpecified
	{
		get { var x = UserGuid; return UserGuidHasVal; }
	}
	private bool IsLeaderHasVal;
	public bool _IsLeader = default(bool);
	[ProtoMember(2, IsRequired = true)]
	public bool IsLeader
	{
		get { return _IsLeader; }
		set { _IsLeader = value;
		IsLeaderHasVal = true; }
	}
	public bool IsLeaderSpecified
	{
		get { var x = IsLeader; return IsLeaderHasVal; }
	}
	private bool SceneIdHasVal;
	public int _SceneId = default(int);
	[ProtoMember(3, IsRequired = true)]
	public int SceneId
	{
		get { return _SceneId; }
		set { _SceneId = value;
		SceneIdHasVal = true; }
	}
	public bool SceneIdSpecified
	{
		get { var x = SceneId; return SceneIdHasVal; }
	}
	private bool XHasVal;
	public float _X = default(float);
	[ProtoMember(4, IsRequired = true)]
	public float X
	{
		get { return _X; }
		set { _X = value;
		XHasVal = true; }
	}
	public bool XSpecified
	{
		get { var x = X; return XHasVal; }
	}
	private bool ZHasVal;
	public float _Z = default(float);
	[ProtoMember(5, IsRequired = true)]
	public float Z
	{
		get { return _Z; }
		set { _Z = value;
		ZHasVal = true; }
	}
	public bool ZSpecified
	{
		get { var x = Z; return ZHasVal; }
	}
}

[MessageAttribute(494)]
[ProtoContract]
public class GC_RetTeamerPosits
{
	/// <summary>
	/// Holds one TeamerPosits per entry and starts empty. Its order is whatever order the sender
	/// appended in.
	/// </summary>
	[ProtoMember(1)]
	public List<TeamerPosits> Data = new List<TeamerPosits>();
}

[MessageAttribute(495)]
[ProtoContract]
public class GC_Tips
{
	/// <summary>
	/// The only string member in this file. Its backing field starts as null, so
	/// StrContentSpecified is false until a non-null string is assigned through the property.
	/// </summary>
	private bool StrContentHasVal;
	public string _StrContent = default(string);
	[ProtoMember(1, IsRequired = true)]
	public string StrContent
	{
		get { return _StrContent; }
		set { _StrContent = value;
		StrContentHasVal = true; }
	}
	public bool StrContentSpecified
	{
		// Assigning null through the setter raises the flag, but this still returns false. Only a
		// non-null string counts as present.
		get { return this.StrContent != null && StrContentHasVal; }
	}
	private bool ChannelIdHasVal;
	public int _ChannelId = default(int);
	/// <summary>
	/// ChannelId, TipsType and IntParam1 are all optional. A tip can be sent with StrContent alone,
	/// and handlers can check each Specified flag before using a value.
	/// </summary>
	[ProtoMember(2, IsRequired = false)]
	public int ChannelId
	{
		get { return _ChannelId; }
		set { _ChannelId = value;
		ChannelIdHasVal = true; }
	}
	public bool ChannelIdSpecified
	{
		get { var x = ChannelId; return ChannelIdHasVal; }
	}
	private bool TipsTypeHasVal;
	public int _TipsType = default(int);
	[ProtoMember(3, IsRequired = false)]
	public int TipsType
	{
		get { return _TipsType; }
		set { _TipsType = value;
		TipsTypeHasVal = true; }
	}
	public bool TipsTypeSpecified
	{
		get { var x = TipsType; return TipsTypeHasVal; }
	}
	private bool IntParam1HasVal;
	public int _IntParam1 = default(int);
	[ProtoMember(4, IsRequired = false)]
	public int IntParam1
	{
		get { return _IntParam1; }
		set { _IntParam1 = value;
		IntParam1HasVal = true; }
	}
	public bool IntParam1Specified
	{
		get { var x = IntParam1; return IntParam1HasVal; }
	}
}
#endregion
}
