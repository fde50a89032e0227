/*
 * Message 856 carries RetType as required field 1 and IsSuccess as optional bool field 2. Each
 * property setter raises its own flag.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)856)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_JuHunCopyScene_Ret
{
	private bool RetTypeHasVal;
	public int _RetType;
	private bool IsSuccessHasVal;
	public bool _IsSuccess;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int RetType
	{
		get
		{
			return _RetType;
		}
		set
		{
			_RetType = value;
			RetTypeHasVal = true;
		}
	}
	public bool RetTypeSpecified
	{
		get
		{
			_ = RetType;
			return RetTypeHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
	public bool IsSuccess
	{
		get
		{
			return _IsSuccess;
		}
		set
		{
			_IsSuccess = value;
			IsSuccessHasVal = true;
		}
	}
	/// <summary>
	/// Assigning false still raises the flag, so a sent false differs from an absent field 2.
	/// </summary>
	public bool IsSuccessSpecified
	{
		get
		{
			_ = IsSuccess;
			return IsSuccessHasVal;
		}
	}
}
