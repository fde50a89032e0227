/*
 * Message id 935 whose LadderType (member 1) and Type (member 6) are marked required, while
 * HonirIndex, MissionId, TargetGuid and SeasonId (members 2 to 5) are optional. Every member uses
 * the same pattern: the setter writes the public backing field and sets a private flag, and the
 * Specified property returns that flag. A sender that sets only LadderType and Type therefore
 * reports false for the four optional Specified properties, even though all four read 0.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(935)]
	[ProtoContract]
	public class CG_LadderData
	{
		/// <summary>
		/// False by default; only the LadderType setter sets it, and no member here clears it
		/// again.
		/// </summary>
		private bool LadderTypeHasVal;

		public int _LadderType;

		private bool HonirIndexHasVal;

		public int _HonirIndex;

		private bool MissionIdHasVal;

		public int _MissionId;

		private bool TargetGuidHasVal;

		public long _TargetGuid;

		private bool SeasonIdHasVal;

		public int _SeasonId;

		private bool TypeHasVal;

		public int _Type;

		[ProtoMember(1, IsRequired = true)]
		public int LadderType
		{
			get
			{
				return _LadderType;
			}
			set
			{
				_LadderType = value;
				LadderTypeHasVal = true;
			}
		}

		public bool LadderTypeSpecified
		{
			get
			{
				// The value read here is thrown away; only LadderTypeHasVal decides the result.
				_ = LadderType;
				return LadderTypeHasVal;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int HonirIndex
		{
			get
			{
				return _HonirIndex;
			}
			set
			{
				_HonirIndex = value;
				HonirIndexHasVal = true;
			}
		}

		public bool HonirIndexSpecified
		{
			get
			{
				_ = HonirIndex;
				return HonirIndexHasVal;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int MissionId
		{
			get
			{
				return _MissionId;
			}
			set
			{
				_MissionId = value;
				MissionIdHasVal = true;
			}
		}

		public bool MissionIdSpecified
		{
			get
			{
				_ = MissionId;
				return MissionIdHasVal;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public long TargetGuid
		{
			get
			{
				return _TargetGuid;
			}
			set
			{
				_TargetGuid = value;
				TargetGuidHasVal = true;
			}
		}

		public bool TargetGuidSpecified
		{
			get
			{
				_ = TargetGuid;
				return TargetGuidHasVal;
			}
		}

		[ProtoMember(5, IsRequired = false)]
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

		/// <summary>
		/// Member number 6 follows the optional members 2 to 5 but is marked required again.
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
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
	}
}
