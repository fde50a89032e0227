/*
 * Message 1440 carries five optional fields: an int Type, a long CurrIntegral, a WELTATROLevelData
 * object, a bool IsLevelUp and an int Component. Each setter raises its own flag, so a reader can
 * tell which fields were assigned.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1440)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ZhanJiaMakeOrPractice
	{
		
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified => Type != null && TypeHasVal;
		
		private bool CurrIntegralHasVal;
		public long _CurrIntegral;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public long CurrIntegral
		{
			get { return _CurrIntegral; }
			set { _CurrIntegral = value; CurrIntegralHasVal = true; }
		}
		public bool CurrIntegralSpecified => CurrIntegral != null && CurrIntegralHasVal;
		
		/// <summary>
		/// LevelData is a reference, so LevelDataSpecified is false both before the setter runs and
		/// after null is assigned through it.
		/// </summary>
		private bool LevelDataHasVal;
		public WELTATROLevelData _LevelData;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public WELTATROLevelData LevelData
		{
			get { return _LevelData; }
			set { _LevelData = value; LevelDataHasVal = true; }
		}
		public bool LevelDataSpecified => LevelData != null && LevelDataHasVal;
		
		/// <summary>
		/// This flag lets an unassigned IsLevelUp be told apart from false. A new instance gives
		/// IsLevelUp false and IsLevelUpSpecified false. After IsLevelUp = false is assigned
		/// through the property, IsLevelUpSpecified becomes true.
		/// </summary>
		private bool IsLevelUpHasVal;
		public bool _IsLevelUp;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public bool IsLevelUp
		{
			get { return _IsLevelUp; }
			set { _IsLevelUp = value; IsLevelUpHasVal = true; }
		}
		public bool IsLevelUpSpecified => IsLevelUp != null && IsLevelUpHasVal;
		
		/// <summary>
		/// Component comes last, in field 5, whereas it is field 2 in message 1439.
		/// </summary>
		private bool ComponentHasVal;
		public int _Component;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public int Component
		{
			get { return _Component; }
			set { _Component = value; ComponentHasVal = true; }
		}
		public bool ComponentSpecified => Component != null && ComponentHasVal;
	}
}
