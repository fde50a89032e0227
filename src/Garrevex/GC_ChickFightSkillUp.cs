/*
 * Message 1407 holds a list of WELTATROSkill in field 1 and a required long PlayerGuid in field 2.
 * The field numbers, not the order of declaration, fix the wire layout.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1407)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ChickFightSkillUp
	{
		
		private bool PlayerGuidHasVal;
		public long _PlayerGuid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long PlayerGuid
		{
			get { return _PlayerGuid; }
			set { _PlayerGuid = value; PlayerGuidHasVal = true; }
		}
		public bool PlayerGuidSpecified => PlayerGuid != null && PlayerGuidHasVal;
		
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<WELTATROSkill> OwnSkills = new List<WELTATROSkill>();
	}
}
