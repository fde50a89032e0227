/*
 * Message 845 carries one int, RankId, as required field 1. Its property setter records that a
 * value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)845)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_GetKaiFuPaiHang_Ask
{
	private bool RankIdHasVal;
	public int _RankId;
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
	/// <summary>
	/// The result depends only on the flag, so an assigned 0 still counts as specified.
	/// </summary>
	public bool RankIdSpecified
	{
		get
		{
			_ = RankId;
			return RankIdHasVal;
		}
	}
}
