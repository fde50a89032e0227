/*
 * Message 1435 carries an optional int SeasonId and an optional long Guid. Each setter raises its
 * own flag, so either field can be marked present without the other.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1435)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_FallOffShenWangEquip
	{
		
		private bool SeasonIdHasVal;
		public int _SeasonId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int SeasonId
		{
			get { return _SeasonId; }
			set { _SeasonId = value; SeasonIdHasVal = true; }
		}
		/// <summary>
		/// A new instance reports false. Assigning SeasonId = 0 through the property makes this
		/// true, although the value is unchanged.
		/// </summary>
		public bool SeasonIdSpecified => SeasonId != null && SeasonIdHasVal;
		
		private bool GuidHasVal;
		public long _Guid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified => Guid != null && GuidHasVal;
	}
}
