/*
 * Message 1434 carries an optional int SeasonId and an optional long Guid, the same layout as
 * message 1433. Each setter raises a separate flag that its Specified property reports.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1434)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_WearShenWangEquip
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
		/// False on a new instance. Setting Guid through the property, even to 0, makes this true.
		/// </summary>
		public bool GuidSpecified => Guid != null && GuidHasVal;
	}
}
