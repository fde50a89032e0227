/*
 * Message id 940 with a required season id plus an optional server IP and character guid. Each
 * setter marks its member as present, and each Specified property reports that mark.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(940)]
	[ProtoContract]
	public class CGL_RequstLadderRank
	{
		private bool SeasonIdHasVal;

		public int _SeasonId;

		private bool ServerIpHasVal;

		public string _ServerIp;

		private bool MyCharGuidHasVal;

		public long _MyCharGuid;

		[ProtoMember(1, IsRequired = true)]
		public int SeasonId
		{
			get
			{
				return _SeasonId;
			}
			set
			{
				_SeasonId = value;
				SeasonIdHasVal = true;
			}
		}

		public bool SeasonIdSpecified
		{
			get
			{
				_ = SeasonId;
				return SeasonIdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public string ServerIp
		{
			get
			{
				return _ServerIp;
			}
			set
			{
				_ServerIp = value;
				ServerIpHasVal = true;
			}
		}

		public bool ServerIpSpecified
		{
			get
			{
				// A null ServerIp counts as absent even after it was assigned, so this needs both
				// a setter call and a non-null value.
				if (ServerIp == null)
				{
					return false;
				}
				return ServerIpHasVal;
			}
		}

		[ProtoMember(3, IsRequired = false)]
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
