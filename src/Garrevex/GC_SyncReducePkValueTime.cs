/*
 * Message 854 carries one long, LastReducePkValueTime, as required field 1. Its property setter
 * records that a value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)854)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_SyncReducePkValueTime
{
	private bool LastReducePkValueTimeHasVal;
	public long _LastReducePkValueTime;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public long LastReducePkValueTime
	{
		get
		{
			return _LastReducePkValueTime;
		}
		set
		{
			_LastReducePkValueTime = value;
			LastReducePkValueTimeHasVal = true;
		}
	}
	/// <summary>
	/// The result depends only on the flag, so an assigned 0 still counts as specified.
	/// </summary>
	public bool LastReducePkValueTimeSpecified
	{
		get
		{
			_ = LastReducePkValueTime;
			return LastReducePkValueTimeHasVal;
		}
	}
}
