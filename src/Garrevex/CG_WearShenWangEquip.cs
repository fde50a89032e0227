/*
 * Message 1433 carries an optional int SeasonId and an optional long Guid. Each setter raises its
 * own flag, so the two fields are tracked as present one by one.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1433)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_WearShenWangEquip
	{
		
		private bool SeasonIdHasVal;
		public int _SeasonId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int SeasonId
		{
			get { return _SeasonId; }
			set { _SeasonId = value; SeasonIdHasVal = true; }
		}
		public bool SeasonIdSpecified => SeasonId != null && SeasonIdHasVal;
		
		private bool GuidHasVal;
		public long _Guid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		/// <summary>
		/// Assigning through the property, even Guid = 0, makes this true. Writing _Guid directly
		/// leaves it false.
		/// </summary>
		public bool GuidSpecified => Guid != null && GuidHasVal;
	}
}
