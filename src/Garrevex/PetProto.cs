/*
 * Protobuf-net contracts for pet state and a treasure record. WELTATROPetData gathers level and
 * exp, raw PetMount bytes, a selected mount id, two optional small-level counters and three lists
 * of skill, expire and star entries. WELTATROPetTreasureData carries a mount id, scene id and
 * timing, with its scenes and rewards in PetTreasureSceneData and PetTreasureRewardData lists.
 * Each scalar follows the setter-flag pattern, so it counts as specified only after its setter has
 * run, and the byte array also needs a non-null value.
 */
namespace Garrevex
{
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)1898)]
	public class WELTATROPetData
	{
		public WELTATROPetData() {}
		
		private bool LevelHasVal;
		public int _Level;
		/// <summary>
		/// ProtoMember and ProtoMemberAttribute name the same attribute in C#; this class uses the
		/// short spelling and the others the long one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified { get { return this.Level != null && LevelHasVal; } }
		
		private bool ExpHasVal;
		public int _Exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Exp
		{
			get { return _Exp; }
			set { _Exp = value; ExpHasVal = true; }
		}
		public bool ExpSpecified { get { return this.Exp != null && ExpHasVal; } }
		
		private bool PetMountHasVal;
		/// <summary>
		/// PetMount stays an opaque byte array; nothing in this class reads its contents.
		/// </summary>
		public byte[] _PetMount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public byte[] PetMount
		{
			get { return _PetMount; }
			set { _PetMount = value; PetMountHasVal = true; }
		}
		/// <summary>
		/// The only reference-typed scalar in this class, so the null check has effect here:
		/// PetMount = null sets the flag but still reports false, while an empty array counts as
		/// specified.
		/// </summary>
		public bool PetMountSpecified { get { return this.PetMount != null && PetMountHasVal; } }
		
		private bool SelMountIdHasVal;
		public int _SelMountId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SelMountId
		{
			get { return _SelMountId; }
			set { _SelMountId = value; SelMountIdHasVal = true; }
		}
		public bool SelMountIdSpecified { get { return this.SelMountId != null && SelMountIdHasVal; } }
		
		private bool SmallLevelHasVal;
		public int _SmallLevel;
		/// <summary>
		/// Tags jump from 4 to 8 because the three lists take 5 to 7; SmallLevel and
		/// SmallTotalLevel are the optional members at 8 and 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int SmallLevel
		{
			get { return _SmallLevel; }
			set { _SmallLevel = value; SmallLevelHasVal = true; }
		}
		public bool SmallLevelSpecified { get { return this.SmallLevel != null && SmallLevelHasVal; } }
		
		private bool SmallTotalLevelHasVal;
		public int _SmallTotalLevel;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int SmallTotalLevel
		{
			get { return _SmallTotalLevel; }
			set { _SmallTotalLevel = value; SmallTotalLevelHasVal = true; }
		}
		public bool SmallTotalLevelSpecified { get { return this.SmallTotalLevel != null && SmallTotalLevelHasVal; } }
		
		/// <summary>
		/// The three lists start empty rather than null; since tags 1 to 9 are all taken, a new
		/// member needs an unused number such as 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		public global::System.Collections.Generic.List<WELTATROPetSkillData> MountSkill = new global::System.Collections.Generic.List<WELTATROPetSkillData>();
		
		
		[global::ProtoBuf.ProtoMember(6)]
		public global::System.Collections.Generic.List<WELTATROPetExpireData> ExpireData = new global::System.Collections.Generic.List<WELTATROPetExpireData>();
		
		
		[global::ProtoBuf.ProtoMember(7)]
		public global::System.Collections.Generic.List<WELTATROPetStarData> PetStarData = new global::System.Collections.Generic.List<WELTATROPetStarData>();
		
	}
	
	/// <summary>
	/// One pet skill: an id paired with its level, carried in WELTATROPetData.MountSkill.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1899)]
	public class WELTATROPetSkillData
	{
		public WELTATROPetSkillData() {}
		
		/// <summary>
		/// Flag pattern as in WELTATROPetData: only the setter turns it on, so presence survives a round
		/// trip only through the property.
		/// </summary>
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
		/// Per-skill level, separate from WELTATROPetData.Level.
		/// </summary>
		private bool LevelHasVal;
		public int _Level;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Level
		{
			get {return _Level;}
			set{ _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified{get{return this.Level != null && LevelHasVal;}}
		
	}
	
	/// <summary>
	/// Listed in WELTATROPetData.ExpireData; no code here checks its Id against MountSkill entries
	/// or SelMountId.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1900)]
	public class WELTATROPetExpireData
	{
		public WELTATROPetExpireData() {}
		
		private bool IdHasVal;
		public int _Id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set{ _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{get{return this.Id != null && IdHasVal;}}
		
		private bool ExpireTimeHasVal;
		public long _ExpireTime;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long ExpireTime
		{
			get {return _ExpireTime;}
			set{ _ExpireTime = value; ExpireTimeHasVal = true; }
		}
		public bool ExpireTimeSpecified{get{return this.ExpireTime != null && ExpireTimeHasVal;}}
		
	}
	
	/// <summary>
	/// No member of WELTATROPetData has this type. MountId and SceneId are ints and StartTime and
	/// Duration longs, with scene and reward detail held in the two lists.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1901)]
	public class WELTATROPetTreasureData
	{
		public WELTATROPetTreasureData() {}
		
		private bool MountIdHasVal;
		public int _MountId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int MountId
		{
			get {return _MountId;}
			set{ _MountId = value; MountIdHasVal = true; }
		}
		/// <summary>
		/// MountId = 0 through the setter still flags the member; the flag, not the value, decides
		/// MountIdSpecified.
		/// </summary>
		public bool MountIdSpecified{get{return this.MountId != null && MountIdHasVal;}}
		
		private bool SceneIdHasVal;
		public int _SceneId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int SceneId
		{
			get {return _SceneId;}
			set{ _SceneId = value; SceneIdHasVal = true; }
		}
		public bool SceneIdSpecified{get{return this.SceneId != null && SceneIdHasVal;}}
		
		private bool StartTimeHasVal;
		public long _StartTime;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public long StartTime
		{
			get {return _StartTime;}
			set{ _StartTime = value; StartTimeHasVal = true; }
		}
		public bool StartTimeSpecified{get{return this.StartTime != null && StartTimeHasVal;}}
		
		private bool DurationHasVal;
		public long _Duration;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public long Duration
		{
			get {return _Duration;}
			set{ _Duration = value; DurationHasVal = true; }
		}
		public bool DurationSpecified{get{return this.Duration != null && DurationHasVal;}}
		
		/// <summary>
		/// PetTreasureSceneData and PetTreasureRewardData carry no WELTATRO prefix, and in this
		/// code they appear only as the element types of these two lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		public global::System.Collections.Generic.List<PetTreasureSceneData> SceneList = new global::System.Collections.Generic.List<PetTreasureSceneData>();
		
		[global::ProtoBuf.ProtoMember(6)]
		public global::System.Collections.Generic.List<PetTreasureRewardData> RewardList = new global::System.Collections.Generic.List<PetTreasureRewardData>();
		
	}
	
	/// <summary>
	/// One reward line of four required ints: a text id, a gold amount, and an item id with its
	/// count; nothing here relates GoldNum to the item.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1902)]
	public class PetTreasureRewardData
	{
		public PetTreasureRewardData() {}
		
		private bool TextIdHasVal;
		public int _TextId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int TextId
		{
			get {return _TextId;}
			set{ _TextId = value; TextIdHasVal = true; }
		}
		public bool TextIdSpecified{get{return this.TextId != null && TextIdHasVal;}}
		
		private bool GoldNumHasVal;
		public int _GoldNum;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int GoldNum
		{
			get {return _GoldNum;}
			set{ _GoldNum = value; GoldNumHasVal = true; }
		}
		public bool GoldNumSpecified{get{return this.GoldNum != null && GoldNumHasVal;}}
		
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int ItemId
		{
			get {return _ItemId;}
			set{ _ItemId = value; ItemIdHasVal = true; }
		}
		public bool ItemIdSpecified{get{return this.ItemId != null && ItemIdHasVal;}}
		
		private bool ItemCountHasVal;
		public int _ItemCount;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int ItemCount
		{
			get {return _ItemCount;}
			set{ _ItemCount = value; ItemCountHasVal = true; }
		}
		public bool ItemCountSpecified{get{return this.ItemCount != null && ItemCountHasVal;}}
		
	}
	
	/// <summary>
	/// Pairs a scene with its boss, listed in WELTATROPetTreasureData.SceneList. Its SceneId is separate
	/// from the hunt's own SceneId.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1903)]
	public class PetTreasureSceneData
	{
		public PetTreasureSceneData() {}
		
		private bool SceneIdHasVal;
		public int _SceneId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int SceneId
		{
			get {return _SceneId;}
			set{ _SceneId = value; SceneIdHasVal = true; }
		}
		public bool SceneIdSpecified{get{return this.SceneId != null && SceneIdHasVal;}}
		
		private bool BossIdHasVal;
		public int _BossId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int BossId
		{
			get {return _BossId;}
			set{ _BossId = value; BossIdHasVal = true; }
		}
		public bool BossIdSpecified{get{return this.BossId != null && BossIdHasVal;}}
		
	}
}
