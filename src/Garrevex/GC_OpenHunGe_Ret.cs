/*
 * Message 868 carries Type as required int field 1 and nExp as optional long field 2. Each
 * property setter raises its own flag.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)868)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_OpenHunGe_Ret
{
	private bool TypeHasVal;
	public int _Type;
	private bool nExpHasVal;
	public long _nExp;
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
	public bool TypeSpecified
	{
		get
		{
			_ = Type;
			return TypeHasVal;
		}
	}
	/// <summary>
	/// This is a 64-bit long, unlike the int Type, so values above int.MaxValue fit.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
	public long nExp
	{
		get
		{
			return _nExp;
		}
		set
		{
			_nExp = value;
			nExpHasVal = true;
		}
	}
	/// <summary>
	/// When nExp is never assigned this stays false, and field 2 is left out.
	/// </summary>
	public bool nExpSpecified
	{
		get
		{
			_ = nExp;
			return nExpHasVal;
		}
	}
}
