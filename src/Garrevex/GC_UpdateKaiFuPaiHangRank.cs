/*
 * Message 847 carries RankId as required int field 1, Rank as required field 2 and OldRank as
 * optional field 3. Rank and OldRank are both WELTATROKaiFuPaiHangRankData objects. Each property
 * setter raises a flag. For the two object fields, the Specified check also requires a non-null
 * value.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)847)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_UpdateKaiFuPaiHangRank
{
	private bool RankIdHasVal;
	public int _RankId;
	private bool RankHasVal;
	public WELTATROKaiFuPaiHangRankData _Rank;
	private bool OldRankHasVal;
	public WELTATROKaiFuPaiHangRankData _OldRank;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int RankId
	{
		get
		{
			return _RankId;
		}
		set
		{
			_RankId = value;
			RankIdHasVal = true;
		}
	}
	public bool RankIdSpecified
	{
		get
		{
			_ = RankId;
			return RankIdHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
	public WELTATROKaiFuPaiHangRankData Rank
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
	/// <summary>
	/// Setting Rank to null raises the flag but makes this return false, because the null check
	/// runs first.
	/// </summary>
	public bool RankSpecified
	{
		get
		{
			if (Rank == null)
			{
				return false;
			}
			return RankHasVal;
		}
	}
	/// <summary>
	/// This is optional field 3 and can be left unset when there is no earlier entry to send.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
	public WELTATROKaiFuPaiHangRankData OldRank
	{
		get
		{
			return _OldRank;
		}
		set
		{
			_OldRank = value;
			OldRankHasVal = true;
		}
	}
	/// <summary>
	/// This returns false when OldRank is null or was never assigned. It returns true only when it
	/// is both set and non-null.
	/// </summary>
	public bool OldRankSpecified
	{
		get
		{
			if (OldRank == null)
			{
				return false;
			}
			return OldRankHasVal;
		}
	}
}
