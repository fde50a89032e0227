/*
 * Message 848 carries a list of WELTATROKaiFuPaiHangRankData as field 1 and an int, MyRank, as
 * required field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)848)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_InitKaiFuPaiHangRankInfo
{
	private bool MyRankHasVal;
	public int _MyRank;
	/// <summary>
	/// The list starts empty, so readers never see null, and an empty list writes no field 1
	/// entries.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(1)]
	public List<WELTATROKaiFuPaiHangRankData> RankList = new List<WELTATROKaiFuPaiHangRankData>();
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
	public int MyRank
	{
		get
		{
			return _MyRank;
		}
		set
		{
			_MyRank = value;
			MyRankHasVal = true;
		}
	}
	/// <summary>
	/// This reports the flag that only the MyRank setter raises.
	/// </summary>
	public bool MyRankSpecified
	{
		get
		{
			_ = MyRank;
			return MyRankHasVal;
		}
	}
}
