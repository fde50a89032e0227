/*
 * Message id 939 that describes one player entry. Its lists of this type appear in
 * LGC_RetLadderRank's Rank and XinRuiRank. It carries thirteen members: rank, names, scores, guid
 * and several ints. Members 1 to 8, 12 and 13 are marked required, and VipLvl, ZhongShenDianRank
 * and SoloRank (9 to 11) are optional. Every member has a private flag that its setter sets and
 * that its Specified property returns. The three string members must also be non-null before they
 * count as present.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(939)]
	[ProtoContract]
	public class LadderPlayerUnit
	{
		/// <summary>
		/// Each HasVal flag in this class starts false and is turned on only by its own property
		/// setter; writing a public backing field directly skips it.
		/// </summary>
		private bool RankHasVal;

		public int _Rank;

		private bool CharNameHasVal;

		public string _CharName;

		private bool MenpaiExtraHasVal;

		public int _MenpaiExtra;

		private bool FightScoreHasVal;

		public long _FightScore;

		private bool PlatformNameHasVal;

		public string _PlatformName;

		private bool ServerNameHasVal;

		public string _ServerName;

		private bool LadderScoreHasVal;

		public int _LadderScore;

		private bool CharGuidHasVal;

		public long _CharGuid;

		private bool VipLvlHasVal;

		public int _VipLvl;

		private bool ZhongShenDianRankHasVal;

		public int _ZhongShenDianRank;

		private bool SoloRankHasVal;

		public int _SoloRank;

		private bool JingJieHasVal;

		public int _JingJie;

		private bool SexHasVal;

		public int _Sex;

		[ProtoMember(1, IsRequired = true)]
		public int Rank
		{
			get
			{
				return _Rank;
			}
			set
			{
				_Rank = value;
				RankHasVal = true;
			}
		}

		public bool RankSpecified
		{
			get
			{
				// Discarding the read leaves RankHasVal as the whole answer, so a Rank of 0 that
				// was never assigned reports false.
				_ = Rank;
				return RankHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public string CharName
		{
			get
			{
				return _CharName;
			}
			set
			{
				_CharName = value;
				CharNameHasVal = true;
			}
		}

		public bool CharNameSpecified
		{
			get
			{
				// CharName = null still sets the flag but yields false here, because the null
				// check comes first.
				if (CharName == null)
				{
					return false;
				}
				return CharNameHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int MenpaiExtra
		{
			get
			{
				return _MenpaiExtra;
			}
			set
			{
				_MenpaiExtra = value;
				MenpaiExtraHasVal = true;
			}
		}

		public bool MenpaiExtraSpecified
		{
			get
			{
				_ = MenpaiExtra;
				return MenpaiExtraHasVal;
			}
		}

		/// <summary>
		/// FightScore is the only long here apart from CharGuid; all the other numeric members are
		/// int.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public long FightScore
		{
			get
			{
				return _FightScore;
			}
			set
			{
				_FightScore = value;
				FightScoreHasVal = true;
			}
		}

		public bool FightScoreSpecified
		{
			get
			{
				_ = FightScore;
				return FightScoreHasVal;
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public string PlatformName
		{
			get
			{
				return _PlatformName;
			}
			set
			{
				_PlatformName = value;
				PlatformNameHasVal = true;
			}
		}

		public bool PlatformNameSpecified
		{
			get
			{
				// Needs both an assignment and a non-null PlatformName, in the same way as
				// CharName.
				if (PlatformName == null)
				{
					return false;
				}
				return PlatformNameHasVal;
			}
		}

		[ProtoMember(6, IsRequired = true)]
		public string ServerName
		{
			get
			{
				return _ServerName;
			}
			set
			{
				_ServerName = value;
				ServerNameHasVal = true;
			}
		}

		public bool ServerNameSpecified
		{
			get
			{
				// ServerName also counts as absent when it is null, whatever the flag says.
				if (ServerName == null)
				{
					return false;
				}
				return ServerNameHasVal;
			}
		}

		[ProtoMember(7, IsRequired = true)]
		public int LadderScore
		{
			get
			{
				return _LadderScore;
			}
			set
			{
				_LadderScore = value;
				LadderScoreHasVal = true;
			}
		}

		public bool LadderScoreSpecified
		{
			get
			{
				_ = LadderScore;
				return LadderScoreHasVal;
			}
		}

		/// <summary>
		/// CharGuid is a required long, member 8.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public long CharGuid
		{
			get
			{
				return _CharGuid;
			}
			set
			{
				_CharGuid = value;
				CharGuidHasVal = true;
			}
		}

		public bool CharGuidSpecified
		{
			get
			{
				_ = CharGuid;
				return CharGuidHasVal;
			}
		}

		/// <summary>
		/// Members 9 to 11 are the only optional ones in this class; an unset VipLvl reads 0 with
		/// VipLvlSpecified false.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public int VipLvl
		{
			get
			{
				return _VipLvl;
			}
			set
			{
				_VipLvl = value;
				VipLvlHasVal = true;
			}
		}

		public bool VipLvlSpecified
		{
			get
			{
				_ = VipLvl;
				return VipLvlHasVal;
			}
		}

		[ProtoMember(10, IsRequired = false)]
		public int ZhongShenDianRank
		{
			get
			{
				return _ZhongShenDianRank;
			}
			set
			{
				_ZhongShenDianRank = value;
				ZhongShenDianRankHasVal = true;
			}
		}

		/// <summary>
		/// Separates an explicit 0 from a ZhongShenDianRank that was never set.
		/// </summary>
		public bool ZhongShenDianRankSpecified
		{
			get
			{
				_ = ZhongShenDianRank;
				return ZhongShenDianRankHasVal;
			}
		}

		[ProtoMember(11, IsRequired = false)]
		public int SoloRank
		{
			get
			{
				return _SoloRank;
			}
			set
			{
				_SoloRank = value;
				SoloRankHasVal = true;
			}
		}

		public bool SoloRankSpecified
		{
			get
			{
				_ = SoloRank;
				return SoloRankHasVal;
			}
		}

		/// <summary>
		/// After the optional block, members 12 and 13 are marked required again.
		/// </summary>
		[ProtoMember(12, IsRequired = true)]
		public int JingJie
		{
			get
			{
				return _JingJie;
			}
			set
			{
				_JingJie = value;
				JingJieHasVal = true;
			}
		}

		public bool JingJieSpecified
		{
			get
			{
				_ = JingJie;
				return JingJieHasVal;
			}
		}

		[ProtoMember(13, IsRequired = true)]
		public int Sex
		{
			get
			{
				return _Sex;
			}
			set
			{
				_Sex = value;
				SexHasVal = true;
			}
		}

		/// <summary>
		/// Returns false on a new instance until Sex has been assigned, even though Sex reads 0.
		/// </summary>
		public bool SexSpecified
		{
			get
			{
				_ = Sex;
				return SexHasVal;
			}
		}
	}
}
