/*
 * Message 1423 with one required int, type, and typeSpecified becomes true once the property
 * setter runs.
 */
using ProtoBuf;

namespace Garrevex
{
	//领取贺词奖励
	[global::MessageAttribute((ushort)1423)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_GetGreetingCardReward
	{
		
		private bool typeHasVal;
		public int _type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int type
		{
			get { return _type; }
			set { _type = value; typeHasVal = true; }
		}
		public bool typeSpecified => type != null && typeHasVal;
	}
}
