/*
 * Message 1406 with one optional int Type, and TypeSpecified reports whether the setter has run on
 * this instance.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//客户端获取悬赏怪经验池中经验请求
	[global::MessageAttribute((ushort)1406)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_GetExpGlobe
	{
		
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified => Type != null && TypeHasVal;
	}
}
