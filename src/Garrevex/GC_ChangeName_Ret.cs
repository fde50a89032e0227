/*
 * Message id 926 with one required string Name; NameSpecified returns false for a null Name
 * whether or not it was assigned.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(926)]
	[ProtoContract]
	public class GC_ChangeName_Ret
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
