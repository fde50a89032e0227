/*
 * Message 1403 with one optional int TipsID, and TipsIDSpecified reports whether TipsID was
 * assigned through the property.
 */
using ProtoBuf;

namespace Garrevex
{
	//服务器返回热修消息
	[global::MessageAttribute((ushort)1403)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_HotFixTipsTest
	{
		
		private bool TipsIDHasVal;
		public int _TipsID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int TipsID
		{
			get { return _TipsID; }
			set { _TipsID = value; TipsIDHasVal = true; }
		}
		public bool TipsIDSpecified => TipsID != null && TipsIDHasVal;
	}
}
