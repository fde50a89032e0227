/*
 * Message 1412 with one required int, ChooseType, and ChooseTypeSpecified reports whether the
 * property setter has run on this instance.
 */
using ProtoBuf;

namespace Garrevex
{
	//猜拳
	[global::MessageAttribute((ushort)1412)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ChooseGoldMoney
	{
		
		private bool ChooseTypeHasVal;
		public int _ChooseType;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ChooseType
		{
			get { return _ChooseType; }
			set { _ChooseType = value; ChooseTypeHasVal = true; }
		}
		public bool ChooseTypeSpecified => ChooseType != null && ChooseTypeHasVal;
	}
}
