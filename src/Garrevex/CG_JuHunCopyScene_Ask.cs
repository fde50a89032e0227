/*
 * Message 855 carries AskType as required field 1 and TowerType as optional field 2. Each property
 * setter raises its own flag.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)855)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_JuHunCopyScene_Ask
{
	private bool AskTypeHasVal;
	public int _AskType;
	private bool TowerTypeHasVal;
	public int _TowerType;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int AskType
	{
		get
		{
			return _AskType;
		}
		set
		{
			_AskType = value;
			AskTypeHasVal = true;
		}
	}
	public bool AskTypeSpecified
	{
		get
		{
			_ = AskType;
			return AskTypeHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
	public int TowerType
	{
		get
		{
			return _TowerType;
		}
		set
		{
			_TowerType = value;
			TowerTypeHasVal = true;
		}
	}
	/// <summary>
	/// This stays false when a request only sets AskType, so protobuf-net leaves field 2 out of the
	/// output.
	/// </summary>
	public bool TowerTypeSpecified
	{
		get
		{
			_ = TowerType;
			return TowerTypeHasVal;
		}
	}
}
