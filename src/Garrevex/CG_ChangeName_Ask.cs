/*
 * Message id 925 with one required string Name; assigning null sets the flag, but NameSpecified
 * still returns false.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(925)]
	[ProtoContract]
	public class CG_ChangeName_Ask
	{
		private bool NameHasVal;

		public string _Name;

		[ProtoMember(1, IsRequired = true)]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
				NameHasVal = true;
			}
		}

		public bool NameSpecified
		{
			get
			{
				if (Name == null)
				{
					return false;
				}
				return NameHasVal;
			}
		}
	}
}
