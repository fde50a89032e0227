/*
 * Defines one character's avatar state as protobuf-net contracts that nest four levels deep:
 * WELTATROAvatarData holds WELTATROAvatarUnit entries, each unit holds WELTATROAvatarPartUnit
 * entries, and each part holds WELTATROAvatarPartColor entries. Each scalar is exposed through a
 * property whose setter also raises a private flag, and a matching Specified property reads that
 * flag back, so presence is tracked apart from the value itself. Because the ProtoMember
 * attributes sit on the properties, protobuf-net fills the objects through those setters, and the
 * flags end up matching the members that were read. Code that builds these objects by hand must
 * also go through the properties for the flags to turn on.
 */
namespace Garrevex
{
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)1914)]
	public class WELTATROAvatarData
	{
		public WELTATROAvatarData() {}
		
		/// <summary>
		/// Tag 1 with no IsRequired setting; the list starts empty rather than null, so a fresh
		/// instance can be appended to without a check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<WELTATROAvatarUnit> AvatarUnits = new global::System.Collections.Generic.List<WELTATROAvatarUnit>();
		
		
		/// <summary>
		/// Only the IsShowAvatar setter touches this and nothing here clears it, so once any value
		/// has been assigned, even false, IsShowAvatarSpecified stays true for the life of the
		/// object.
		/// </summary>
		private bool IsShowAvatarHasVal;
		/// <summary>
		/// Public backing field: writing it directly skips the setter, so the value changes while
		/// IsShowAvatarSpecified keeps its old answer.
		/// </summary>
		public bool _IsShowAvatar;
		/// <summary>
		/// Tags 2 to 7 below, together with tag 1 on the list, identify the members on the wire;
		/// renumbering one stops data written under the old number from landing in this member.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public bool IsShowAvatar
		{
			get {return _IsShowAvatar;}
			set{ _IsShowAvatar = value; IsShowAvatarHasVal = true; }
		}
		/// <summary>
		/// For a bool the null comparison is always true, so this reduces to the flag: after
		/// IsShowAvatar = false it returns true, while a new instance returns false.
		/// </summary>
		public bool IsShowAvatarSpecified{get{return this.IsShowAvatar != null && IsShowAvatarHasVal;}}
		
		private bool SelectModelIdHasVal;
		public int _SelectModelId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int SelectModelId
		{
			get {return _SelectModelId;}
			set{ _SelectModelId = value; SelectModelIdHasVal = true; }
		}
		/// <summary>
		/// Same pattern for an int: SelectModelId = 0 still reports true, because presence comes
		/// from the flag and not from a non-zero value.
		/// </summary>
		public bool SelectModelIdSpecified{get{return this.SelectModelId != null && SelectModelIdHasVal;}}
		
		private bool SelectWeaponIdHasVal;
		public int _SelectWeaponId;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int SelectWeaponId
		{
			get {return _SelectWeaponId;}
			set{ _SelectWeaponId = value; SelectWeaponIdHasVal = true; }
		}
		public bool SelectWeaponIdSpecified{get{return this.SelectWeaponId != null && SelectWeaponIdHasVal;}}
		
		private bool AvatarLevelHasVal;
		public int _AvatarLevel;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int AvatarLevel
		{
			get {return _AvatarLevel;}
			set{ _AvatarLevel = value; AvatarLevelHasVal = true; }
		}
		public bool AvatarLevelSpecified{get{return this.AvatarLevel != null && AvatarLevelHasVal;}}
		
		private bool AvatarExpHasVal;
		public int _AvatarExp;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int AvatarExp
		{
			get {return _AvatarExp;}
			set{ _AvatarExp = value; AvatarExpHasVal = true; }
		}
		public bool AvatarExpSpecified{get{return this.AvatarExp != null && AvatarExpHasVal;}}
		
		private bool SelectHairIdHasVal;
		public int _SelectHairId;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int SelectHairId
		{
			get {return _SelectHairId;}
			set{ _SelectHairId = value; SelectHairIdHasVal = true; }
		}
		public bool SelectHairIdSpecified{get{return this.SelectHairId != null && SelectHairIdHasVal;}}
		
	}
	
	/// <summary>
	/// One entry of WELTATROAvatarData.AvatarUnits, with its parts held in AvatarPartUnit.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1915)]
	public class WELTATROAvatarUnit
	{
		public WELTATROAvatarUnit() {}
		
		private bool IdHasVal;
		public int _Id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set{ _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{get{return this.Id != null && IdHasVal;}}
		
		/// <summary>
		/// Declared between tags 1 and 2 but numbered 3; the tag number identifies it on the wire,
		/// not the declaration order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public global::System.Collections.Generic.List<WELTATROAvatarPartUnit> AvatarPartUnit = new global::System.Collections.Generic.List<WELTATROAvatarPartUnit>();
		
		
		private bool ExpireTimeHasVal;
		public long _ExpireTime;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long ExpireTime
		{
			get {return _ExpireTime;}
			set{ _ExpireTime = value; ExpireTimeHasVal = true; }
		}
		public bool ExpireTimeSpecified{get{return this.ExpireTime != null && ExpireTimeHasVal;}}
		
		private bool LevelUpIdHasVal;
		public int _LevelUpId;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int LevelUpId
		{
			get {return _LevelUpId;}
			set{ _LevelUpId = value; LevelUpIdHasVal = true; }
		}
		public bool LevelUpIdSpecified{get{return this.LevelUpId != null && LevelUpIdHasVal;}}
		
		private bool SmallLevelHasVal;
		public int _SmallLevel;
		/// <summary>
		/// SmallLevel and SmallTotalLevel are the only members of this class marked IsRequired =
		/// false, yet their Specified properties follow the setter flag exactly as the required
		/// ones do.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public int SmallLevel
		{
			get {return _SmallLevel;}
			set{ _SmallLevel = value; SmallLevelHasVal = true; }
		}
		public bool SmallLevelSpecified{get{return this.SmallLevel != null && SmallLevelHasVal;}}
		
		private bool SmallTotalLevelHasVal;
		public int _SmallTotalLevel;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
		public int SmallTotalLevel
		{
			get {return _SmallTotalLevel;}
			set{ _SmallTotalLevel = value; SmallTotalLevelHasVal = true; }
		}
		public bool SmallTotalLevelSpecified{get{return this.SmallTotalLevel != null && SmallTotalLevelHasVal;}}
		
	}
	
	/// <summary>
	/// Element type of WELTATROAvatarUnit.AvatarPartUnit; its AvatarId is a separate field, and no
	/// code here fills it from the enclosing unit's Id.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1916)]
	public class WELTATROAvatarPartUnit
	{
		public WELTATROAvatarPartUnit() {}
		
		private bool AvatarIdHasVal;
		public int _AvatarId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int AvatarId
		{
			get {return _AvatarId;}
			set{ _AvatarId = value; AvatarIdHasVal = true; }
		}
		public bool AvatarIdSpecified{get{return this.AvatarId != null && AvatarIdHasVal;}}
		
		private bool PartIdHasVal;
		public int _PartId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int PartId
		{
			get {return _PartId;}
			set{ _PartId = value; PartIdHasVal = true; }
		}
		public bool PartIdSpecified{get{return this.PartId != null && PartIdHasVal;}}
		
		private bool SelectIndexHasVal;
		public int _SelectIndex;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int SelectIndex
		{
			get {return _SelectIndex;}
			set{ _SelectIndex = value; SelectIndexHasVal = true; }
		}
		public bool SelectIndexSpecified{get{return this.SelectIndex != null && SelectIndexHasVal;}}
		
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<WELTATROAvatarPartColor> Colors = new global::System.Collections.Generic.List<WELTATROAvatarPartColor>();
		
	}
	
	/// <summary>
	/// Innermost level of the nesting, listed in WELTATROAvatarPartUnit.Colors; both members are
	/// plain ints.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1917)]
	public class WELTATROAvatarPartColor
	{
		public WELTATROAvatarPartColor() {}
		
		private bool ColorIdHasVal;
		public int _ColorId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ColorId
		{
			get {return _ColorId;}
			set{ _ColorId = value; ColorIdHasVal = true; }
		}
		public bool ColorIdSpecified{get{return this.ColorId != null && ColorIdHasVal;}}
		
		private bool ColorHasVal;
		public int _Color;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Color
		{
			get {return _Color;}
			set{ _Color = value; ColorHasVal = true; }
		}
		public bool ColorSpecified{get{return this.Color != null && ColorHasVal;}}
		
	}
}
