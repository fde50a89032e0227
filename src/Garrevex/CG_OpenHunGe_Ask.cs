/*
 * Message 867 carries one int, Type, as required field 1. The setter records that a value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)867)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_OpenHunGe_Ask
{
	private bool TypeHasVal;
	public int _Type;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int Type
	{
		get
		{
			return _Type;
		}
		set
		{
			_Type = value;
			TypeHasVal = true;
		}
	}
	/// <summary>
	/// This is true only after Type is assigned through the property.
	/// </summary>
	public bool TypeSpecified
	{
		get
		{
			_ = Type;
			return TypeHasVal;
		}
	}
}
