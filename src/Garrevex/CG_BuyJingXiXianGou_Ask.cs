/*
 * Message id 945 with a single required Id; IdSpecified turns true only when Id is assigned
 * through its property, not through _Id.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(945)]
	[ProtoContract]
	public class CG_BuyJingXiXianGou_Ask
	{
		private bool IdHasVal;

		public int _Id;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}
	}
}
