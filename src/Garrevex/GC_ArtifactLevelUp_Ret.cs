/*
 * Message id 932 that wraps one required WELTATROArtifactUnit named vUnit; vUnitSpecified requires
 * both a setter call and a non-null value.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(932)]
	[ProtoContract]
	public class GC_ArtifactLevelUp_Ret
	{
		private bool vUnitHasVal;

		public WELTATROArtifactUnit _vUnit;

		[ProtoMember(1, IsRequired = true)]
		public WELTATROArtifactUnit vUnit
		{
			get
			{
				return _vUnit;
			}
			set
			{
				_vUnit = value;
				vUnitHasVal = true;
			}
		}

		public bool vUnitSpecified
		{
			get
			{
				if (vUnit == null)
				{
					return false;
				}
				return vUnitHasVal;
			}
		}
	}
}
