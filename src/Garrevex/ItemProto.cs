/*
 * Two protobuf-net contracts sharing the setter-flag presence pattern of the other contract files:
 * WELTATROImpactData carries an id with StartTime, Duration, OverLayCount and an Attrs int list,
 * and WELTATROBloodData holds a level, an exp value and a list of WELTATROBloodMixUnit entries,
 * each with its own id and level.
 */
namespace Garrevex
{
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)1904)]
	public class WELTATROImpactData
	{
		public WELTATROImpactData() {}
		
		private bool ImpactIdHasVal;
		public int _ImpactId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ImpactId
		{
			get {return _ImpactId;}
			set{ _ImpactId = value; ImpactIdHasVal = true; }
		}
		/// <summary>
		/// ImpactId = 0 assigned through the property makes this true; a value written straight
		/// into _ImpactId leaves it false.
		/// </summary>
		public bool ImpactIdSpecified{get{return this.ImpactId != null && ImpactIdHasVal;}}
		
		private bool StartTimeHasVal;
		public long _StartTime;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long StartTime
		{
			get {return _StartTime;}
			set{ _StartTime = value; StartTimeHasVal = true; }
		}
		/// <summary>
		/// StartTime and Duration are separate long fields; no end time is stored or computed in
		/// this class.
		/// </summary>
		public bool StartTimeSpecified{get{return this.StartTime != null && StartTimeHasVal;}}
		
		private bool DurationHasVal;
		public long _Duration;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public long Duration
		{
			get {return _Duration;}
			set{ _Duration = value; DurationHasVal = true; }
		}
		public bool DurationSpecified{get{return this.Duration != null && DurationHasVal;}}
		
		private bool OverLayCountHasVal;
		public int _OverLayCount;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int OverLayCount
		{
			get {return _OverLayCount;}
			set{ _OverLayCount = value; OverLayCountHasVal = true; }
		}
		/// <summary>
		/// OverLayCount is an unbounded int; nothing here checks it against Attrs or keeps it
		/// non-negative.
		/// </summary>
		public bool OverLayCountSpecified{get{return this.OverLayCount != null && OverLayCountHasVal;}}
		
		/// <summary>
		/// A repeated int with no presence flag: after reading a message without tag 5 the list is
		/// simply empty, the same as on a new instance.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public global::System.Collections.Generic.List<int> Attrs = new global::System.Collections.Generic.List<int>();
		
	}
	
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1905)]
	public class WELTATROBloodData
	{
		public WELTATROBloodData() {}
		
		private bool LevelHasVal;
		public int _Level;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Level
		{
			get {return _Level;}
			set{ _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified{get{return this.Level != null && LevelHasVal;}}
		
		private bool ExpHasVal;
		public int _Exp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Exp
		{
			get {return _Exp;}
			set{ _Exp = value; ExpHasVal = true; }
		}
		public bool ExpSpecified{get{return this.Exp != null && ExpHasVal;}}
		
		/// <summary>
		/// Starts empty; each WELTATROBloodMixUnit carries its own Level, which has no link in this
		/// code to the outer Level.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public global::System.Collections.Generic.List<WELTATROBloodMixUnit> BloodMixList = new global::System.Collections.Generic.List<WELTATROBloodMixUnit>();
		
	}
	
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1906)]
	public class WELTATROBloodMixUnit
	{
		public WELTATROBloodMixUnit() {}
		
		private bool IdHasVal;
		public int _Id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set{ _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{get{return this.Id != null && IdHasVal;}}
		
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
}
