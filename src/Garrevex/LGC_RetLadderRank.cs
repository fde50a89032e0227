/*
 * Message id 941 with a required SeasonId, optional MyCharGuid and CompletedSeasonNum, and three
 * repeated members: Rank, ZhongShenDianData and XinRuiRank. The scalar members use the
 * setter-plus-flag pattern, while the lists are plain public fields with no presence flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(941)]
	[ProtoContract]
	public class LGC_RetLadderRank
	{
		private bool SeasonIdHasVal;

		public int _SeasonId;

		private bool MyCharGuidHasVal;

		public long _MyCharGuid;

		private bool CompletedSeasonNumHasVal;

		public int _CompletedSeasonNum;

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

		/// <summary>
		/// Member number 3; number 2 belongs to the Rank list declared further down.
		/// </summary>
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

		[ProtoMember(4, IsRequired = false)]
		public int CompletedSeasonNum
		{
			get
			{
				return _CompletedSeasonNum;
			}
			set
			{
				_CompletedSeasonNum = value;
				CompletedSeasonNumHasVal = true;
			}
		}

		public bool CompletedSeasonNumSpecified
		{
			get
			{
				_ = CompletedSeasonNum;
				return CompletedSeasonNumHasVal;
			}
		}

		/// <summary>
		/// Each list starts out empty rather than null, so entries can be added straight away; an
		/// empty list is the only way to express "none", because there is no Specified property.
		/// </summary>
		[ProtoMember(2)]
		public List<LadderPlayerUnit> Rank = new List<LadderPlayerUnit>();

		[ProtoMember(5)]
		public List<ZhongShenDianPlayerData> ZhongShenDianData = new List<ZhongShenDianPlayerData>();

		/// <summary>
		/// Uses the same LadderPlayerUnit element type as Rank, but under member number 6.
		/// </summary>
		[ProtoMember(6)]
		public List<LadderPlayerUnit> XinRuiRank = new List<LadderPlayerUnit>();
	}
}
