/*
 * Message 870 carries Charguid as required long field 1, Score as required int field 2 and
 * Fulldata as optional field 3. Fulldata is a WELTATROFullUserData object. Each property setter
 * raises its own flag. For Fulldata, the Specified check also needs a non-null value.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)870)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GL_UpdateSoloPlayer
{
	private bool CharguidHasVal;
	public long _Charguid;
	private bool ScoreHasVal;
	public int _Score;
	private bool FulldataHasVal;
	public WELTATROFullUserData _Fulldata;
	/// <summary>
	/// Charguid is a 64-bit long, while Score is an int.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public long Charguid
	{
		get
		{
			return _Charguid;
		}
		set
		{
			_Charguid = value;
			CharguidHasVal = true;
		}
	}
	public bool CharguidSpecified
	{
		get
		{
			_ = Charguid;
			return CharguidHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
	public int Score
	{
		get
		{
			return _Score;
		}
		set
		{
			_Score = value;
			ScoreHasVal = true;
		}
	}
	public bool ScoreSpecified
	{
		get
		{
			_ = Score;
			return ScoreHasVal;
		}
	}
	/// <summary>
	/// This is optional, so an update can carry only Charguid and Score.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
	public WELTATROFullUserData Fulldata
	{
		get
		{
			return _Fulldata;
		}
		set
		{
			_Fulldata = value;
			FulldataHasVal = true;
		}
	}
	/// <summary>
	/// This returns false when Fulldata is null, even after a null was assigned and raised the
	/// flag. It returns true only when Fulldata is both set and non-null.
	/// </summary>
	public bool FulldataSpecified
	{
		get
		{
			if (Fulldata == null)
			{
				return false;
			}
			return FulldataHasVal;
		}
	}
}
