/*
 * Message 1402 with one optional int TipsID, and TipsIDSpecified turns true only when TipsID is
 * set through the property.
 */
using ProtoBuf;

namespace Garrevex
{
	//客户端请求热修提示
	[global::MessageAttribute((ushort)1402)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_HotFixTipsTest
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
