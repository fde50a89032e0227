/*
 * Protobuf contract, under MessageAttribute number 12, carrying an int IdBianShen, a repeated list
 * of WELTATROSkill entries in OwnSkills, and two required bool flags. The scalar members use the
 * HasVal/Specified pattern, so protobuf-net writes only those that were assigned; the list is
 * written from its contents instead.
 */
using System.Collections.Generic;

using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)12)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_BianShenStatus
	{
		
		private bool IdBianShenHasVal;
		public int _IdBianShen;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"IdBianShen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int IdBianShen
		{
			get { return _IdBianShen; }
			set { _IdBianShen = value; IdBianShenHasVal=true;}
		}
		public bool IdBianShenSpecified
		{
			get { var x = IdBianShen;return IdBianShenHasVal; }
		}
		
		/// <summary>
		/// A new instance starts with an empty list, so callers can Add to it without a null check.
		/// An empty list puts nothing on the wire, and the list has no Specified flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"OwnSkills")]
		public global::System.Collections.Generic.List<global::Garrevex.WELTATROSkill> OwnSkills = new global::System.Collections.Generic.List<global::Garrevex.WELTATROSkill>();
		
		private bool isUseSkillListHasVal;
		public bool _isUseSkillList;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isUseSkillList")]
		public bool isUseSkillList
		{
			get { return _isUseSkillList; }
			set { _isUseSkillList = value; isUseSkillListHasVal=true;}
		}
		public bool isUseSkillListSpecified
		{
			// Assigning false still raises the flag, so false counts as specified.
			get { var x = isUseSkillList;return isUseSkillListHasVal; }
		}
		
		private bool isUpdateLevelupSkillHasVal;
		public bool _isUpdateLevelupSkill;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"isUpdateLevelupSkill")]
		public bool isUpdateLevelupSkill
		{
			get { return _isUpdateLevelupSkill; }
			set { _isUpdateLevelupSkill = value; isUpdateLevelupSkillHasVal=true;}
		}
		public bool isUpdateLevelupSkillSpecified
		{
			get { var x = isUpdateLevelupSkill;return isUpdateLevelupSkillHasVal; }
		}
	}
}
