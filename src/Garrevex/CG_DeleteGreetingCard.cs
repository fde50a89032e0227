/*
 * Message 1419 with one required int Guid, and GuidSpecified becomes true only after the property
 * setter has run.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//删除贺词
	[global::MessageAttribute((ushort)1419)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DeleteGreetingCard
	{
		
		private bool GuidHasVal;
		public int _Guid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified => Guid != null && GuidHasVal;
	}
}
