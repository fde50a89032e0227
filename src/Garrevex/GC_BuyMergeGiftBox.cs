/*
 * Message 1429 with one required int nTabId, and nTabIdSpecified reports whether the setter has
 * run on this instance.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1429)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_BuyMergeGiftBox
	{
		
		private bool nTabIdHasVal;
		public int _nTabId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int nTabId
		{
			get { return _nTabId; }
			set { _nTabId = value; nTabIdHasVal = true; }
		}
		public bool nTabIdSpecified => nTabId != null && nTabIdHasVal;
	}
}
