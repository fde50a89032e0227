/*
 * Message 864 carries one int, Point, as required field 1. Its property setter records that a
 * value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)864)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_AddTianFuPoint
{
	private bool PointHasVal;
	public int _Point;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int Point
	{
		get
		{
			return _Point;
		}
		set
		{
			_Point = value;
			PointHasVal = true;
		}
	}
	/// <summary>
	/// This is true only once Point has been assigned through the property.
	/// </summary>
	public bool PointSpecified
	{
		get
		{
			_ = Point;
			return PointHasVal;
		}
	}
}
