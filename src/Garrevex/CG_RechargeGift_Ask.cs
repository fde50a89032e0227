/*
 * Message 850 carries one int, RechargeGiftId, as required field 1. Its property setter records
 * that a value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)850)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_RechargeGift_Ask
{
	private bool RechargeGiftIdHasVal;
	public int _RechargeGiftId;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int RechargeGiftId
	{
		get
		{
			return _RechargeGiftId;
		}
		set
		{
			_RechargeGiftId = value;
			RechargeGiftIdHasVal = true;
		}
	}
	/// <summary>
	/// Assigning through _RechargeGiftId leaves this false, so the flag and the value can disagree.
	/// </summary>
	public bool RechargeGiftIdSpecified
	{
		get
		{
			_ = RechargeGiftId;
			return RechargeGiftIdHasVal;
		}
	}
}
