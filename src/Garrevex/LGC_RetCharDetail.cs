/*
 * Message id 943 with a required WELTATROFullUserData CharData and an optional long MyCharGuid.
 * Each setter marks its member as present.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(943)]
	[ProtoContract]
	public class LGC_RetCharDetail
	{
		private bool CharDataHasVal;

		public WELTATROFullUserData _CharData;

		private bool MyCharGuidHasVal;

		public long _MyCharGuid;

		[ProtoMember(1, IsRequired = true)]
		public WELTATROFullUserData CharData
		{
			get
			{
				return _CharData;
			}
			set
			{
				_CharData = value;
				CharDataHasVal = true;
			}
		}

		public bool CharDataSpecified
		{
			get
			{
				// A null CharData counts as absent even when it was explicitly assigned.
				if (CharData == null)
				{
					return false;
				}
				return CharDataHasVal;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public long MyCharGuid
		{
			get
			{
				return _MyCharGuid;
			}
			set
			{
				_MyCharGuid = value;
				MyCharGuidHasVal = true;
			}
		}

		public bool MyCharGuidSpecified
		{
			get
			{
				_ = MyCharGuid;
				return MyCharGuidHasVal;
			}
		}
	}
}
