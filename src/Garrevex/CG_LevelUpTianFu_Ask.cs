/*
 * Message 858 carries two required ints, Id and LastTianFuAddPointPos. Each property setter raises
 * its own "has value" flag, and the matching Specified property reports that flag.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)858)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_LevelUpTianFu_Ask
{
	private bool IdHasVal;
	public int _Id;
	private bool LastTianFuAddPointPosHasVal;
	public int _LastTianFuAddPointPos;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int Id
	{
		get
		{
			return _Id;
		}
		set
		{
			_Id = value;
			IdHasVal = true;
		}
	}
	public bool IdSpecified
	{
		get
		{
			_ = Id;
			return IdHasVal;
		}
	}
	/// <summary>
	/// This is field 2 on the wire. It is also required, so both fields should be set through their
	/// properties.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
	public int LastTianFuAddPointPos
	{
		get
		{
			return _LastTianFuAddPointPos;
		}
		set
		{
			_LastTianFuAddPointPos = value;
			LastTianFuAddPointPosHasVal = true;
		}
	}
	/// <summary>
	/// This reports false if the value was written straight to _LastTianFuAddPointPos.
	/// </summary>
	public bool LastTianFuAddPointPosSpecified
	{
		get
		{
			_ = LastTianFuAddPointPos;
			return LastTianFuAddPointPosHasVal;
		}
	}
}
