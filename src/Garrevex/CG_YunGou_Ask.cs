/*
 * Message 852 carries one int, OptType, as required field 1. Its property setter records that a
 * value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)852)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_YunGou_Ask
{
	private bool OptTypeHasVal;
	public int _OptType;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int OptType
	{
		get
		{
			return _OptType;
		}
		set
		{
			_OptType = value;
			OptTypeHasVal = true;
		}
	}
	/// <summary>
	/// The result comes only from the flag, so an OptType of 0 still counts once assigned.
	/// </summary>
	public bool OptTypeSpecified
	{
		get
		{
			_ = OptType;
			return OptTypeHasVal;
		}
	}
}
