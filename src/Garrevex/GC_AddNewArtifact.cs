/*
 * Message id 930 that wraps one required WELTATROArtifactUnit; UnitSpecified is false while Unit
 * is null, even after an assignment.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(930)]
	[ProtoContract]
	public class GC_AddNewArtifact
	{
		private bool UnitHasVal;

		public WELTATROArtifactUnit _Unit;

		[ProtoMember(1, IsRequired = true)]
		public WELTATROArtifactUnit Unit
		{
			get
			{
				return _Unit;
			}
			set
			{
				_Unit = value;
				UnitHasVal = true;
			}
		}

		public bool UnitSpecified
		{
			get
			{
				if (Unit == null)
				{
					return false;
				}
				return UnitHasVal;
			}
		}
	}
}
