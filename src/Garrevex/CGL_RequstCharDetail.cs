/*
 * Holds a protobuf-net message, tagged with message id 942, that carries a season id, two
 * character guids, a server IP string, a Type code and an IsZhongShenDian flag. Each property
 * setter stores into its public backing field and turns on a private presence flag. The matching
 * Specified property reports that flag, so code can tell an assigned value from a default one.
 * Members 1 to 5 are marked required and member 6 is not.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(942)]
	[ProtoContract]
	public class CGL_RequstCharDetail
	{
		/// <summary>
		/// Starts false and only the SeasonId setter turns it on; nothing here resets it, and
		/// writing _SeasonId directly leaves it false.
		/// </summary>
		private bool SeasonIdHasVal;

		public int _SeasonId;

		private bool TargetCharGuidHasVal;

		public long _TargetCharGuid;

		private bool ServerIpHasVal;

		public string _ServerIp;

		private bool MyCharGuidHasVal;

		public long _MyCharGuid;

		private bool TypeHasVal;

		public int _Type;

		private bool IsZhongShenDianHasVal;

		public bool _IsZhongShenDian;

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
				// The read is discarded, so the result depends only on the flag: a new object
				// reports false even though SeasonId already reads 0.
				_ = SeasonId;
				return SeasonIdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public long TargetCharGuid
		{
			get
			{
				return _TargetCharGuid;
			}
			set
			{
				_TargetCharGuid = value;
				TargetCharGuidHasVal = true;
			}
		}

		public bool TargetCharGuidSpecified
		{
			get
			{
				_ = TargetCharGuid;
				return TargetCharGuidHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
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
				// A reference member also needs a non-null value: after ServerIp = null the flag
				// is true but this still returns false.
				if (ServerIp == null)
				{
					return false;
				}
				return ServerIpHasVal;
			}
		}

		[ProtoMember(4, IsRequired = true)]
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

		[ProtoMember(5, IsRequired = true)]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				_ = Type;
				return TypeHasVal;
			}
		}

		[ProtoMember(6, IsRequired = false)]
		public bool IsZhongShenDian
		{
			get
			{
				return _IsZhongShenDian;
			}
			set
			{
				_IsZhongShenDian = value;
				IsZhongShenDianHasVal = true;
			}
		}

		public bool IsZhongShenDianSpecified
		{
			get
			{
				_ = IsZhongShenDian;
				return IsZhongShenDianHasVal;
			}
		}
	}
}
