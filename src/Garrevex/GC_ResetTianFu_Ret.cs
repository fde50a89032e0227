/*
 * Message 863 carries one int, UnusePoint, as required field 1. Its property setter records that a
 * value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)863)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_ResetTianFu_Ret
{
	private bool UnusePointHasVal;
	public int _UnusePoint;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int UnusePoint
	{
		get
		{
			return _UnusePoint;
		}
		set
		{
			_UnusePoint = value;
			UnusePointHasVal = true;
		}
	}
	/// <summary>
	/// This is true only after UnusePoint is assigned through the property.
	/// </summary>
	public bool UnusePointSpecified
	{
		get
		{
			_ = UnusePoint;
			return UnusePointHasVal;
		}
	}
}
