/*
 * Message 1417 with one optional int RetType, and RetTypeSpecified reports whether RetType was
 * assigned through the property.
 */
using ProtoBuf;

namespace Garrevex
{
	//发送贺词结果
	[global::MessageAttribute((ushort)1417)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SendGreetingCard
	{
		
		private bool RetTypeHasVal;
		public int _RetType;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int RetType
		{
			get { return _RetType; }
			set { _RetType = value; RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified => RetType != null && RetTypeHasVal;
	}
}
