/*
 * Message 857 carries six required fields: CurStage, IsBattle, MonNum, Exp, LastBossStage and
 * IsAutoBoss, numbered 1 to 6. Each property setter sets a private flag. Each matching Specified
 * property returns that flag alone, whatever the current value is. A message filled through the
 * properties therefore reports all six as specified.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)857)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_SyncJuHunCopySceneDate_Ask
{
	/// <summary>
	/// Each private flag sits just before its public field. Assigning a public underscore field
	/// directly leaves the flag false.
	/// </summary>
	private bool CurStageHasVal;
	public int _CurStage;
	private bool IsBattleHasVal;
	public bool _IsBattle;
	private bool MonNumHasVal;
	public int _MonNum;
	private bool ExpHasVal;
	public long _Exp;
	private bool LastBossStageHasVal;
	public int _LastBossStage;
	private bool IsAutoBossHasVal;
	public bool _IsAutoBoss;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int CurStage
	{
		get
		{
			return _CurStage;
		}
		set
		{
			_CurStage = value;
			CurStageHasVal = true;
		}
	}
	public bool CurStageSpecified
	{
		get
		{
			_ = CurStage;
			return CurStageHasVal;
		}
	}
	/// <summary>
	/// This is a bool field, so assigning false still marks it as specified.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
	public bool IsBattle
	{
		get
		{
			return _IsBattle;
		}
		set
		{
			_IsBattle = value;
			IsBattleHasVal = true;
		}
	}
	public bool IsBattleSpecified
	{
		get
		{
			_ = IsBattle;
			return IsBattleHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
	public int MonNum
	{
		get
		{
			return _MonNum;
		}
		set
		{
			_MonNum = value;
			MonNumHasVal = true;
		}
	}
	public bool MonNumSpecified
	{
		get
		{
			_ = MonNum;
			return MonNumHasVal;
		}
	}
	/// <summary>
	/// Exp is a long, while CurStage, MonNum and LastBossStage are ints.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
	public long Exp
	{
		get
		{
			return _Exp;
		}
		set
		{
			_Exp = value;
			ExpHasVal = true;
		}
	}
	public bool ExpSpecified
	{
		get
		{
			_ = Exp;
			return ExpHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
	public int LastBossStage
	{
		get
		{
			return _LastBossStage;
		}
		set
		{
			_LastBossStage = value;
			LastBossStageHasVal = true;
		}
	}
	public bool LastBossStageSpecified
	{
		get
		{
			_ = LastBossStage;
			return LastBossStageHasVal;
		}
	}
	/// <summary>
	/// IsAutoBoss is field 6 and follows the same pattern as IsBattle.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
	public bool IsAutoBoss
	{
		get
		{
			return _IsAutoBoss;
		}
		set
		{
			_IsAutoBoss = value;
			IsAutoBossHasVal = true;
		}
	}
	/// <summary>
	/// This is true after any assignment, including false.
	/// </summary>
	public bool IsAutoBossSpecified
	{
		get
		{
			_ = IsAutoBoss;
			return IsAutoBossHasVal;
		}
	}
}
