/*
 * Message 1420 with one required int Guid, and GuidSpecified turns true only after Guid is set
 * through its property.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//删除贺词结果
	[global::MessageAttribute((ushort)1420)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DeleteGreetingCard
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
