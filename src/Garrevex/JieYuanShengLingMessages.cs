/*
 * Declares the wire contracts for a group of game messages. Each class carries an SDMessageID
 * through MessageAttribute and a protobuf-net ProtoContract, and carries its values through
 * numbered ProtoMember properties. Each scalar member follows one shape: a public backing field, a
 * property whose setter stores the value and raises a private flag, and a read-only XSpecified
 * property that reports that flag. protobuf-net assigns through the attributed properties, so a
 * value read from the wire, or set in code through its property, marks itself present. Repeated
 * members are plain lists created empty with the object, and the classes share no state.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
/// <summary>
/// Five required members numbered 1 to 5 in property order. Before any setter runs, SendplayerName
/// reads null, the numeric members read 0, isAnonymous reads false, and every Specified member
/// reads false.
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_GC_GET_FLOWER_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_GetFlower_Ret
{
    /// <summary>
    /// Writing these public fields directly stores the value without raising the matching HasVal
    /// flag, so the Specified members keep reporting false; go through the properties when presence
    /// has to show.
    /// </summary>
    public string _SendplayerName;
    public bool _isAnonymous;
    public int _FlowerId;
    public int _FlowerCount;
    public long _SendplayerId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string SendplayerName {
        get { return _SendplayerName; }
        set { _SendplayerName = value; SendplayerNameHasVal = true; }
    }
    private bool SendplayerNameHasVal;
    public bool SendplayerNameSpecified {
        // Needs both a prior set and a non-null name: assigning null through the setter raises the
        // flag, yet this still returns false.
        get { return SendplayerName != null && SendplayerNameHasVal; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public bool isAnonymous {
        get { return _isAnonymous; }
        set { _isAnonymous = value; isAnonymousHasVal = true; }
    }
    private bool isAnonymousHasVal;
    public bool isAnonymousSpecified {
        // isAnonymous is a bool, and comparing a value type with null is always true in C#, so
        // this returns just the flag; a false assigned through the property still counts as
        // specified.
        get { return (isAnonymous != null) && isAnonymousHasVal; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int FlowerId {
        get { return _FlowerId; }
        set { _FlowerId = value; FlowerIdHasVal = true; }
    }
    private bool FlowerIdHasVal;
    public bool FlowerIdSpecified {
        get { return FlowerId != null && FlowerIdHasVal; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int FlowerCount {
        get { return _FlowerCount; }
        set { _FlowerCount = value; FlowerCountHasVal = true; }
    }
    private bool FlowerCountHasVal;
    public bool FlowerCountSpecified {
        // FlowerCount = 0 assigned through the property makes this true, so a zero count is told
        // apart from an untouched one only by this flag.
        get { return FlowerCount != null && FlowerCountHasVal; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public long SendplayerId {
        get { return _SendplayerId; }
        set { _SendplayerId = value; SendplayerIdHasVal = true; }
    }
    private bool SendplayerIdHasVal;
    public bool SendplayerIdSpecified {
        get { return SendplayerId != null && SendplayerIdHasVal; }
    }
}

/// <summary>
/// Two required members. A fresh instance has MainPlayerName null, so MainPlayerNameSpecified stays
/// false until a non-null name is assigned through the property.
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_CG_SEND_KISS_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_SendKiss_Ask
{
    public string _MainPlayerName;
    public long _OtherPlayerId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string MainPlayerName {
        get { return _MainPlayerName; }
        set { _MainPlayerName = value; MainPlayerNameHasVal = true; }
    }
    private bool MainPlayerNameHasVal;
    public bool MainPlayerNameSpecified {
        get { return MainPlayerName != null && MainPlayerNameHasVal; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public long OtherPlayerId {
        get { return _OtherPlayerId; }
        set { _OtherPlayerId = value; OtherPlayerIdHasVal = true; }
    }
    private bool OtherPlayerIdHasVal;
    public bool OtherPlayerIdSpecified {
        // OtherPlayerId is a long, so the null test always passes and only the setter flag
        // decides; an id of 0 set through the property counts as specified.
        get { return OtherPlayerId != null && OtherPlayerIdHasVal; }
    }
}

/// <summary>
/// Holds only a flower id as field 1. It shares the member name FlowerId with GC_GetFlower_Ret but
/// is a separate type with its own flag.
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_GC_FLOWER_EFFECT_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_FlowerEffect_Ret
{
    public int _FlowerId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int FlowerId {
        get { return _FlowerId; }
        set { _FlowerId = value; FlowerIdHasVal = true; }
    }
    private bool FlowerIdHasVal;
    public bool FlowerIdSpecified {
        get { return FlowerId != null && FlowerIdHasVal; }
    }
}


/// 普通礼花
[global::MessageAttribute(SDMessageID.NETMSG_GC_FIREWORK_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_FireWork_Ret
{
    /// <summary>
    /// Four required members: two ints as fields 1 and 2, and two floats, m_posx and m_posz, as
    /// fields 3 and 4. Protobuf writes a float as a fixed 32-bit value, so each position costs four
    /// payload bytes whatever its size.
    /// </summary>
    public int _targetId;
    public int _FireworkId;
    public float _m_posx;
    public float _m_posz;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int targetId {
        get { return _targetId; }
        set { _targetId = value; targetIdHasVal = true; }
    }
    private bool targetIdHasVal;
    public bool targetIdSpecified {
        get { return targetId != null && targetIdHasVal; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int FireworkId {
        get { return _FireworkId; }
        set { _FireworkId = value; FireworkIdHasVal = true; }
    }
    private bool FireworkIdHasVal;
    public bool FireworkIdSpecified {
        get { return FireworkId != null && FireworkIdHasVal; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public float m_posx {
        get { return _m_posx; }
        set { _m_posx = value; m_posxHasVal = true; }
    }
    private bool m_posxHasVal;
    public bool m_posxSpecified {
        // A position of 0f assigned through the property counts as specified; only a member never
        // set through its property reads false here.
        get { return m_posx != null && m_posxHasVal; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public float m_posz {
        get { return _m_posz; }
        set { _m_posz = value; m_poszHasVal = true; }
    }
    private bool m_poszHasVal;
    public bool m_poszSpecified {
        get { return m_posz != null && m_poszHasVal; }
    }
}

	/// 版本通知
	[global::MessageAttribute(SDMessageID.NETMSG_GC_REFRESH_VERSIONINFO)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_RefreshVersionInfo
	{
		/// <summary>
		/// Version is the only member. As a string it can be null, and VersionSpecified is false
		/// both before any set and after null is assigned.
		/// </summary>
		public string _Version;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Version
		{
			get { return _Version; }
			set { _Version = value; VersionHasVal = true; }
		}
		private bool VersionHasVal;
		public bool VersionSpecified { get { return Version != null && VersionHasVal; } }
	}

/// 神王试炼
[global::MessageAttribute(SDMessageID.NETMSG_CG_OPEN_SHENWANGSHILIAN)]
[global::ProtoBuf.ProtoContract()]
public class CG_OpenShenWangShiLian
{
    /// <summary>
    /// SendType is required while Index is marked IsRequired = false. For example, new
    /// CG_OpenShenWangShiLian { SendType = 1 } reads SendTypeSpecified true, IndexSpecified false
    /// and Index 0.
    /// </summary>
    public int _SendType;
    public int _Index;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int SendType {
        get { return _SendType; }
        set { _SendType = value; SendTypeHasVal = true; }
    }
    private bool SendTypeHasVal;
    public bool SendTypeSpecified {
        get { return SendType != null && SendTypeHasVal; }
    }

    /// <summary>
    /// Whether field 2 was given shows only through IndexSpecified, since an unset Index and an
    /// Index of 0 both read 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int Index {
        get { return _Index; }
        set { _Index = value; IndexHasVal = true; }
    }
    private bool IndexHasVal;
    public bool IndexSpecified {
        get { return Index != null && IndexHasVal; }
    }
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_OPEN_SHENWANGSHILIAN)]
[global::ProtoBuf.ProtoContract()]
public class GC_OpenShenWangShiLian
{
    /// <summary>
    /// Carries one required int, Ret_Type, as field 1 under the same base name as the request
    /// above.
    /// </summary>
    public int _Ret_Type;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Ret_Type {
        get { return _Ret_Type; }
        set { _Ret_Type = value; Ret_TypeHasVal = true; }
    }
    private bool Ret_TypeHasVal;
    public bool Ret_TypeSpecified {
        get { return Ret_Type != null && Ret_TypeHasVal; }
    }
}

[global::MessageAttribute(SDMessageID.NETMSG_CG_EQUIPJIEYUAN_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_EquipJieYuan_Ask
{
    /// <summary>
    /// Carries a single 64-bit Guid as field 1. The same one-Guid shape repeats in
    /// GC_EquipJieYuan_Ret, CG_UnEquipJieYuan_Ask and GC_UnEquipJieYuan_Ret, each with its own flag
    /// and message id.
    /// </summary>
    public long _Guid;
    

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    private bool GuidHasVal;
    /// <summary>
    /// Guid here is this class's long property, not System.Guid; the null test always holds, so
    /// only the setter flag counts.
    /// </summary>
    public bool GuidSpecified { get { return Guid != null && GuidHasVal; } }

}

[global::MessageAttribute(SDMessageID.NETMSG_GC_EQUIPJIEYUAN_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_EquipJieYuan_Ret
{
    public long _Guid;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    private bool GuidHasVal;
    public bool GuidSpecified { get { return Guid != null && GuidHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_CG_UNEQUIPJIEYUAN_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_UnEquipJieYuan_Ask
{
    /// <summary>
    /// The field layout matches CG_EquipJieYuan_Ask; only the MessageAttribute id differs, so the
    /// class chosen decides which message is built.
    /// </summary>
    public long _Guid;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    private bool GuidHasVal;
    public bool GuidSpecified { get { return Guid != null && GuidHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_UNEQUIPJIEYUAN_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_UnEquipJieYuan_Ret
{
    public long _Guid;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    private bool GuidHasVal;
    public bool GuidSpecified { get { return Guid != null && GuidHasVal; } }
}

/// <summary>
/// ItemList is a repeated field of WELTATROJieYuanItemUnit with no Specified companion. It starts
/// empty rather than null, so code can iterate it even when no items came, and an empty list writes
/// nothing for field 1.
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_GC_ADDJIEYUANITEMS)]
[global::ProtoBuf.ProtoContract()]
public class GC_AddJieYuanItem
{
	[global::ProtoBuf.ProtoMember(1)]
	public global::System.Collections.Generic.List<WELTATROJieYuanItemUnit> ItemList = new global::System.Collections.Generic.List<WELTATROJieYuanItemUnit>();
}

/// <summary>
/// ItemGuid holds 64-bit ids as repeated field 1. Order and duplicates are kept as written, since
/// protobuf keeps repeated order and a List&lt;long&gt; imposes no uniqueness.
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_GC_DELETEJIEYUANITEMS)]
[global::ProtoBuf.ProtoContract()]
public class GC_DeleteJieYuanItem
{
	[global::ProtoBuf.ProtoMember(1)]
	public global::System.Collections.Generic.List<long> ItemGuid = new global::System.Collections.Generic.List<long>();
	
}

/// <summary>
/// Has no members, so its protobuf body is empty and only the message id from MessageAttribute sets
/// it apart; GC_RefreshJieYuanNewStat_Ret has the same empty shape.
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_CG_REFRESHJIEYUANNEWSTAT_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_RefreshJieYuanNewStat_Ask
{

}

[global::MessageAttribute(SDMessageID.NETMSG_GC_REFRESHJIEYUANNEWSTAT_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_RefreshJieYuanNewStat_Ret
{

}

[global::MessageAttribute(SDMessageID.NETMSG_CG_JIEYUANLEVELUP_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_JieYuanLevelUp_Ask
{
	/// <summary>
	/// Component is the only, required, field. The reply GC_JieYuanLevelUp_Ret carries a member of
	/// the same name as field 2, not field 1.
	/// </summary>
	public int _Component;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public int Component
	{
		get { return _Component; }
		set { _Component = value; ComponentHasVal = true; }
	}
	private bool ComponentHasVal;
	public bool ComponentSpecified { get { return Component != null && ComponentHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_JIEYUANLEVELUP_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_JieYuanLevelUp_Ret
{
	/// <summary>
	/// Declares four required ints numbered 1 to 4 in the order Result, Component, EquipLevel,
	/// EquipExp. Each backing field sits just above its property, and the ProtoMember numbers, not
	/// the order in the file, fix the wire layout.
	/// </summary>
	public int _Result;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public int Result
	{
		get { return _Result; }
		set { _Result = value; ResultHasVal = true; }
	}
	private bool ResultHasVal;
	public bool ResultSpecified { get { return Result != null && ResultHasVal; } }
	
	public int _Component;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
	public int Component
	{
		get { return _Component; }
		set { _Component = value; ComponentHasVal = true; }
	}
	private bool ComponentHasVal;
	public bool ComponentSpecified { get { return Component != null && ComponentHasVal; } }
	
	public int _EquipLevel;
	[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
	public int EquipLevel
	{
		get { return _EquipLevel; }
		set { _EquipLevel = value; EquipLevelHasVal = true; }
	}
	private bool EquipLevelHasVal;
	public bool EquipLevelSpecified { get { return EquipLevel != null && EquipLevelHasVal; } }
	
	public int _EquipExp;
	[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
	public int EquipExp
	{
		get { return _EquipExp; }
		set { _EquipExp = value; EquipExpHasVal = true; }
	}
	private bool EquipExpHasVal;
	public bool EquipExpSpecified { get { return EquipExp != null && EquipExpHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_CG_DECOMPOSEJIEYUAN_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_DecomposeJieYuan_Ask
{
	/// <summary>
	/// Repeated 64-bit ids as field 1. GC_DecomposeJieYuan_Ret uses the exact same member name,
	/// type and field number.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1)]
	public global::System.Collections.Generic.List<long> List = new global::System.Collections.Generic.List<long>();
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_DECOMPOSEJIEYUAN_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_DecomposeJieYuan_Ret
{
	[global::ProtoBuf.ProtoMember(1)]
	public global::System.Collections.Generic.List<long> List = new global::System.Collections.Generic.List<long>();
}

[global::MessageAttribute(SDMessageID.NETMSG_CG_SHENGLINGUNLOCK)]
[global::ProtoBuf.ProtoContract()]
public class CG_ShengLingUnLock
{
	/// <summary>
	/// One required int, Id, as field 1. The matching GC_ShengLingUnLock carries a
	/// WELTATROShengLingUnit object instead of an id.
	/// </summary>
	public int _Id;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get { return _Id; }
		set { _Id = value; IdHasVal = true; }
	}
	private bool IdHasVal;
	public bool IdSpecified { get { return Id != null && IdHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_SHENGLINGUNLOCK)]
[global::ProtoBuf.ProtoContract()]
public class GC_ShengLingUnLock
{
	/// <summary>
	/// Unit is a reference type, so UnitSpecified needs both a set through the property and a
	/// non-null value.
	/// </summary>
	public WELTATROShengLingUnit _Unit;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public WELTATROShengLingUnit Unit
	{
		get { return _Unit; }
		set { _Unit = value; UnitHasVal = true; }
	}
	private bool UnitHasVal;
	public bool UnitSpecified { get { return Unit != null && UnitHasVal; } }

}

[global::MessageAttribute(SDMessageID.NETMSG_CG_SHENGLINGLEVELUP_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_ShengLingLevelUp_Ask
	{
		/// <summary>
		/// Id and Type are both required, as fields 1 and 2. GC_ShengLingLevelUp_Ret answers with a
		/// unit object as field 1 and a Type as field 2.
		/// </summary>
		public int _Id;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		private bool IdHasVal;
		public bool IdSpecified { get { return Id != null && IdHasVal; } }
		
		public int _Type;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		private bool TypeHasVal;
		public bool TypeSpecified { get { return Type != null && TypeHasVal; } }
}

/// <summary>
/// The attribute order is swapped relative to the other classes, which makes no difference to
/// either attribute. TypeId is required, while BossList is a repeated int field that may be empty.
/// </summary>
[ProtoBuf.ProtoContract]
[global::MessageAttribute(SDMessageID.NETMSG_CG_SHENGLINGCOPYSCEN)]
public class CG_ShengLingCopyScen
	{
		public int _TypeId;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TypeId
		{
			get { return _TypeId; }
			set { _TypeId = value; TypeIdHasVal = true; }
		}
		private bool TypeIdHasVal;
		public bool TypeIdSpecified { get { return TypeId != null && TypeIdHasVal; } }
		
		/// <summary>
		/// BossList is created empty; a message with no bosses sends nothing for field 2 and reads
		/// back as an empty list, not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<int> BossList = new global::System.Collections.Generic.List<int>();
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_SHENGLINGLEVELUP_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_ShengLingLevelUp_Ret
{
	/// <summary>
	/// Unit holds a WELTATROShengLingUnit and can be null. UnitSpecified stays false for a null
	/// Unit even after the setter ran, while TypeSpecified depends on the flag alone.
	/// </summary>
	public WELTATROShengLingUnit _Unit;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public WELTATROShengLingUnit Unit
	{
		get { return _Unit; }
		set { _Unit = value; UnitHasVal = true; }
	}

	private bool UnitHasVal;
	public bool UnitSpecified { get { return Unit != null && UnitHasVal; } }
	
	public int _Type;
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
	public int Type
	{
		get { return _Type; }
		set { _Type = value; TypeHasVal = true; }
	}
	private bool TypeHasVal;
	public bool TypeSpecified { get { return Type != null && TypeHasVal; } }

}

[global::MessageAttribute(SDMessageID.NETMSG_GC_SYNCSHENGLINGDATA)]
[global::ProtoBuf.ProtoContract()]
public class GC_SyncShengLingData
	{
		/// <summary>
		/// Carries any number of WELTATROShengLingUnit entries as repeated field 1, where the
		/// single-unit messages above carry one required Unit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<WELTATROShengLingUnit> ShengLingDataList = new global::System.Collections.Generic.List<WELTATROShengLingUnit>();
	
}

[global::MessageAttribute(SDMessageID.NETMSG_CG_ADD_JIESOUL_STONE_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_AddJieSoulStone_Ask
{
	/// <summary>
	/// Pairs an int Id with a bool IsAll, both required. IsAll = false set through the property
	/// still makes IsAllSpecified true, because the null test on a bool always holds.
	/// </summary>
	public int _Id;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get { return _Id; }
		set { _Id = value; IdHasVal = true; }
	}
	private bool IdHasVal;
	public bool IdSpecified { get { return Id != null && IdHasVal; } }
	
	public bool _IsAll;
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
	public bool IsAll
	{
		get { return _IsAll; }
		set { _IsAll = value; IsAllHasVal = true; }
	}
	private bool IsAllHasVal;
	public bool IsAllSpecified { get { return IsAll != null && IsAllHasVal; } }
}
[global::MessageAttribute(SDMessageID.NETMSG_GC_ADD_JIESOUL_STONE_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_AddJieSoulStone_Ret
{
	/// <summary>
	/// Replies with an int Id as field 1 and an int Level as field 2, both required.
	/// </summary>
	public int _Id;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get { return _Id; }
		set { _Id = value; IdHasVal = true; }
	}
	private bool IdHasVal;
	public bool IdSpecified { get { return Id != null && IdHasVal; } }
	
	public int _Level;
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
	public int Level
	{
		get { return _Level; }
		set { _Level = value; LevelHasVal = true; }
	}
	private bool LevelHasVal;
	public bool LevelSpecified { get { return Level != null && LevelHasVal; } }
}

/// <summary>
/// 勾选装备合成
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_CG_JIEYUANCOMPOUND_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_JieYuanCompound_Ask
{
	/// <summary>
	/// TargetId is required, while GuidList is a repeated long field. For example, TargetId = 5
	/// with GuidList [11, 12] writes field 1 once and two entries for field 2, in that order.
	/// </summary>
	public int _TargetId;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public int TargetId
	{
		get { return _TargetId; }
		set { _TargetId = value; TargetIdHasVal = true; }
	}
	private bool TargetIdHasVal;
	public bool TargetIdSpecified { get { return TargetId != null && TargetIdHasVal; } }
	
	[global::ProtoBuf.ProtoMember(2)]
	public global::System.Collections.Generic.List<long> GuidList = new global::System.Collections.Generic.List<long>();
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_JIEYUANCOMPOUND_RET)]
[global::ProtoBuf.ProtoContract()]
public class GC_JieYuanCompound_Ret
{
	/// <summary>
	/// Carries one WELTATROJieYuanItemUnit as required field 1, next to a GuidList with the same
	/// type and field number as in the request.
	/// </summary>
	public WELTATROJieYuanItemUnit _Item;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
	public WELTATROJieYuanItemUnit Item
	{
		get { return _Item; }
		set { _Item = value; ItemHasVal = true; }
	}
	private bool ItemHasVal;
	public bool ItemSpecified { get { return Item != null && ItemHasVal; } }
	
	[global::ProtoBuf.ProtoMember(2)]
	public global::System.Collections.Generic.List<long> GuidList = new global::System.Collections.Generic.List<long>();
}

/// <summary>
/// 重置位置
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_CG_YiLuoZhanJingSETBOSSINFO)]
[global::ProtoBuf.ProtoContract()]
public class CG_ResetYiLuoZhanJingScenePoint
{

}

[global::MessageAttribute(SDMessageID.NETMSG_CG_TUTENGREFRESH_ASK)]
[global::ProtoBuf.ProtoContract()]
public class CG_RefreshTuTengTime
{
    /// <summary>
    /// RefreshTime and LifeTime are required longs as fields 1 and 2. SS_RefreshTuTengTime has the
    /// identical layout under its own message id, so copying the two properties across also raises
    /// the target's flags.
    /// </summary>
    public long _RefreshTime;
    public long _LifeTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long RefreshTime
    {
        get { return _RefreshTime; }
        set { _RefreshTime = value; RefreshTimeHasVal = true; }
    }
    private bool RefreshTimeHasVal;
    public bool RefreshTimeSpecified { get { return RefreshTime != null && RefreshTimeHasVal; } }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public long LifeTime
    {
        get { return _LifeTime; }
        set { _LifeTime = value; LifeTimeHasVal = true; }
    }
    private bool LifeTimeHasVal;
    public bool LifeTimeSpecified { get { return LifeTime != null && LifeTimeHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_SS_TUTENGREFRESH_ASK)]
[global::ProtoBuf.ProtoContract()]
public class SS_RefreshTuTengTime
{
    /// <summary>
    /// Has the same two members as CG_RefreshTuTengTime. Setting _RefreshTime or _LifeTime directly
    /// leaves RefreshTimeSpecified and LifeTimeSpecified false.
    /// </summary>
    public long _RefreshTime;
    public long _LifeTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long RefreshTime
    {
        get { return _RefreshTime; }
        set { _RefreshTime = value; RefreshTimeHasVal = true; }
    }
    private bool RefreshTimeHasVal;
    public bool RefreshTimeSpecified { get { return RefreshTime != null && RefreshTimeHasVal; } }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public long LifeTime
    {
        get { return _LifeTime; }
        set { _LifeTime = value; LifeTimeHasVal = true; }
    }
    private bool LifeTimeHasVal;
    public bool LifeTimeSpecified { get { return LifeTime != null && LifeTimeHasVal; } }
}

/// <summary>
/// 更新副本信息
/// </summary>
[global::MessageAttribute(SDMessageID.NETMSG_GC_DuoMaoMaoINFO)]
[global::ProtoBuf.ProtoContract()]
public class GC_UpdateDuoMaoMaoInfo
{
    /// <summary>
    /// Five required members: HighNum, LowNum and Point as int fields 1 to 3, then LowTime and
    /// HighTime as long fields 4 and 5. The counts run high before low, while the times run low
    /// before high.
    /// </summary>
    public int _HighNum;
    public int _LowNum;
    public int _Point;
    public long _LowTime;
    public long _HighTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int HighNum
    {
        get { return _HighNum; }
        set { _HighNum = value; HighNumHasVal = true; }
    }
    private bool HighNumHasVal;
    public bool HighNumSpecified { get { return HighNum != null && HighNumHasVal; } }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int LowNum
    {
        get { return _LowNum; }
        set { _LowNum = value; LowNumHasVal = true; }
    }
    private bool LowNumHasVal;
    public bool LowNumSpecified { get { return LowNum != null && LowNumHasVal; } }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int Point
    {
        get { return _Point; }
        set { _Point = value; PointHasVal = true; }
    }
    private bool PointHasVal;
    public bool PointSpecified { get { return Point != null && PointHasVal; } }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public long LowTime
    {
        get { return _LowTime; }
        set { _LowTime = value; LowTimeHasVal = true; }
    }
    private bool LowTimeHasVal;
    public bool LowTimeSpecified { get { return LowTime != null && LowTimeHasVal; } }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public long HighTime
    {
        get { return _HighTime; }
        set { _HighTime = value; HighTimeHasVal = true; }
    }
    private bool HighTimeHasVal;
    public bool HighTimeSpecified { get { return HighTime != null && HighTimeHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_CG_REQUEST_LEVELSEAL_LEVELUP)]
[global::ProtoBuf.ProtoContract()]
public class CG_RequestLevelSealLevelUp
	{

		/// <summary>
		/// Type is required and CostType optional. A request built with only Type = 2 has
		/// CostTypeSpecified false and CostType 0, so a reader must check the flag to tell an
		/// absent cost type from 0.
		/// </summary>
		public int _Type;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		private bool TypeHasVal;
		public bool TypeSpecified { get { return Type != null && TypeHasVal; } }
		
		
		public int _CostType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int CostType
		{
			get { return _CostType; }
			set { _CostType = value; CostTypeHasVal = true; }
		}
		private bool CostTypeHasVal;
		public bool CostTypeSpecified { get { return CostType != null && CostTypeHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_LEVELSEAL_EXP)]
[global::ProtoBuf.ProtoContract()]
public class GC_LevelSealExp
	{
		/// <summary>
		/// All three members are optional: Exp and StoreExp are longs and Level is an int, numbered
		/// 1 to 3. An instance where only Level was set reads ExpSpecified false, LevelSpecified
		/// true and StoreExpSpecified false.
		/// </summary>
		public long _Exp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long Exp
		{
			get { return _Exp; }
			set { _Exp = value; ExpHasVal = true; }
		}
		private bool ExpHasVal;
		public bool ExpSpecified { get { return Exp != null && ExpHasVal; } }
		
		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true; }
		}
		private bool LevelHasVal;
		public bool LevelSpecified { get { return Level != null && LevelHasVal; } }
		
		public long _StoreExp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long StoreExp
		{
			get { return _StoreExp; }
			set { _StoreExp = value; StoreExpHasVal = true; }
		}
		private bool StoreExpHasVal;
		public bool StoreExpSpecified { get { return StoreExp != null && StoreExpHasVal; } }
}

[global::MessageAttribute(SDMessageID.NETMSG_GC_LEVELSEAL)]
[global::ProtoBuf.ProtoContract()]
public class GC_LevelSeal
	{
		/// <summary>
		/// Id is required int field 1 and EndTime is required long field 2; both read 0 with their
		/// Specified members false until set through the properties.
		/// </summary>
		public int _Id;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		private bool IdHasVal;
		public bool IdSpecified { get { return Id != null && IdHasVal; } }
		
		public long _EndTime;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value; EndTimeHasVal = true; }
		}
		private bool EndTimeHasVal;
		public bool EndTimeSpecified { get { return EndTime != null && EndTimeHasVal; } }
}


	/// <summary>
	/// Holds one required int, EventType, as field 1. No range check exists here, so any int set
	/// through the property is kept and marks EventTypeSpecified true.
	/// </summary>
	[global::MessageAttribute(SDMessageID.NETMSG_GC_CLEAREVENT)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ClearEvent
	{
		//活动枚举
		public int _EventType;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int EventType
		{
			get { return _EventType; }
			set { _EventType = value; EventTypeHasVal = true; }
		}
		private bool EventTypeHasVal;
		public bool EventTypeSpecified { get { return EventType != null && EventTypeHasVal; } }
	}

}
