/*
 * Message 1421 with one required int Guid, and GuidSpecified turns true only after Guid is
 * assigned through its property.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//查看贺词
	[global::MessageAttribute((ushort)1421)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_CheckGreetingCard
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
