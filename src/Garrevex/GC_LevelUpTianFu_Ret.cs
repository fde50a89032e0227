/*
 * Message 859 carries three required ints: Id, Level and Point, as fields 1 to 3. Each property
 * setter raises its own flag, and each Specified property reports that flag alone.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)859)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_LevelUpTianFu_Ret
{
	/// <summary>
	/// Each private flag pairs with the public field below it. Writing a public underscore field
	/// skips the flag.
	/// </summary>
	private bool IdHasVal;
	public int _Id;
	private bool LevelHasVal;
	public int _Level;
	private bool PointHasVal;
	public int _Point;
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
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
	public int Level
	{
		get
		{
			return _Level;
		}
		set
		{
			_Level = value;
			LevelHasVal = true;
		}
	}
	public bool LevelSpecified
	{
		get
		{
			_ = Level;
			return LevelHasVal;
		}
	}
	[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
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
	/// This is false unless Point was assigned through the property, even if _Point holds a value.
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
