/*
 * Message 1422 with one required int Guid, and GuidSpecified becomes true only after the property
 * setter runs.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//查看贺词结果
	[global::MessageAttribute((ushort)1422)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_CheckGreetingCard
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
