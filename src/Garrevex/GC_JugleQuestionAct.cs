/*
 * Message 861 carries one bool, bIsCanOpen, as required field 1. Its property setter records that
 * a value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)861)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_JugleQuestionAct
{
	private bool bIsCanOpenHasVal;
	public bool _bIsCanOpen;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public bool bIsCanOpen
	{
		get
		{
			return _bIsCanOpen;
		}
		set
		{
			_bIsCanOpen = value;
			bIsCanOpenHasVal = true;
		}
	}
	/// <summary>
	/// This is true even when bIsCanOpen was set to false, because only the flag is checked.
	/// </summary>
	public bool bIsCanOpenSpecified
	{
		get
		{
			_ = bIsCanOpen;
			return bIsCanOpenHasVal;
		}
	}
}
