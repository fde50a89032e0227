/*
 * Message id 947 with one required string Message; MessageSpecified is true only after the setter
 * runs with a non-null value.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(947)]
	[ProtoContract]
	public class CG_ChangeGuildTip
	{
		private bool MessageHasVal;

		public string _Message;

		[ProtoMember(1, IsRequired = true)]
		public string Message
		{
			get
			{
				return _Message;
			}
			set
			{
				_Message = value;
				MessageHasVal = true;
			}
		}

		public bool MessageSpecified
		{
			get
			{
				if (Message == null)
				{
					return false;
				}
				return MessageHasVal;
			}
		}
	}
}
