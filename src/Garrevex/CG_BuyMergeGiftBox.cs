/*
 * Message 1430 with one required int, nRetType, whose setter also raises the private flag that
 * nRetTypeSpecified reports.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1430)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_BuyMergeGiftBox
	{
		
		private bool nRetTypeHasVal;
		public int _nRetType;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int nRetType
		{
			get { return _nRetType; }
			set { _nRetType = value; nRetTypeHasVal = true; }
		}
		public bool nRetTypeSpecified => nRetType != null && nRetTypeHasVal;
	}

}
