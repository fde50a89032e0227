/*
 * Message 1416 carries a required long ReceiverGuid in field 1 and a required string Content in
 * field 2. Each setter stores its value and raises a matching flag.
 */
using ProtoBuf;

namespace Garrevex
{
	//发送贺词
	[global::MessageAttribute((ushort)1416)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_SendGreetingCard
	{
		
		private bool ReceiverGuidHasVal;
		public long _ReceiverGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long ReceiverGuid
		{
			get { return _ReceiverGuid; }
			set { _ReceiverGuid = value; ReceiverGuidHasVal = true; }
		}
		public bool ReceiverGuidSpecified => ReceiverGuid != null && ReceiverGuidHasVal;
		
		private bool ContentHasVal;
		public string _Content;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; ContentHasVal = true; }
		}
		/// <summary>
		/// Content is a string, so the null test counts here: assigning null through the property
		/// raises ContentHasVal, yet this still returns false.
		/// </summary>
		public bool ContentSpecified => Content != null && ContentHasVal;
	}
}
