using ProtoBuf;

namespace Garrevex
{
	//领取贺词奖励结果
	[global::MessageAttribute((ushort)1424)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_GetGreetingCardReward
	{
	}
}
