/*
 * Message id 931 with one required int Id; IdSpecified stays false until the Id setter runs, even
 * if Id is never changed from 0.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(931)]
	[ProtoContract]
	public class CG_ArtifactLevelUp_Ask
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
