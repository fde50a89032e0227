/*
 * Message 1418 with one field, a list of WELTATROGreetingCard that starts empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	//服务器推送贺词
	[global::MessageAttribute((ushort)1418)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ReceiveGreetingCard
	{
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<WELTATROGreetingCard>  GreetingCardList = new List<WELTATROGreetingCard>();
	}
}
