/*
 * Message id 929 with one required int OptType; OptTypeSpecified is true only after the setter has
 * run.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(929)]
	[ProtoContract]
	public class GC_TreasurePlace_Ret
	{
		private bool OptTypeHasVal;

		public int _OptType;

		[ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			get
			{
				return _OptType;
			}
			set
			{
				_OptType = value;
				OptTypeHasVal = true;
			}
		}

		public bool OptTypeSpecified
		{
			get
			{
				_ = OptType;
				return OptTypeHasVal;
			}
		}
	}
}
