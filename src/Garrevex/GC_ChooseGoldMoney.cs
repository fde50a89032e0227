using ProtoBuf;

namespace Garrevex
{
	//猜拳结果
	[global::MessageAttribute((ushort)1413)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ChooseGoldMoney
	{
	}
}
