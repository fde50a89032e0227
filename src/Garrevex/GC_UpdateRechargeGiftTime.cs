/*
 * Message 851 carries one long, Time, as required field 1. Its property setter records that a
 * value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)851)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_UpdateRechargeGiftTime
{
	private bool TimeHasVal;
	public long _Time;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public long Time
	{
		get
		{
			return _Time;
		}
		set
		{
			_Time = value;
			TimeHasVal = true;
		}
	}
	/// <summary>
	/// This is true only after Time is assigned through the property, not through _Time.
	/// </summary>
	public bool TimeSpecified
	{
		get
		{
			_ = Time;
			return TimeHasVal;
		}
	}
}
