/*
 * Message 1408 with one required long Guid, and GuidSpecified turns true only after Guid is set
 * through its property.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//请求玩家捏脸段数信息
	[global::MessageAttribute((ushort)1408)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_RequestPlayerFaceInfo
	{
		
		private bool GuidHasVal;
		public long _Guid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified => Guid != null && GuidHasVal;
	}
}
