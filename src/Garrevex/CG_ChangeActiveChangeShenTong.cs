/*
 * Message 865 carries ActiveId as required field 1 and a list of WELTATROChangeShenTongInfo
 * entries as field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)865)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_ChangeActiveChangeShenTong
{
	/// <summary>
	/// The list starts empty, so it is never null after construction, and decoded entries are added
	/// to it.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(2)]
	public List<WELTATROChangeShenTongInfo> ChangeShenTongInfo = new List<WELTATROChangeShenTongInfo>();
	private bool ActiveIdHasVal;
	public int _ActiveId;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int ActiveId
	{
		get
		{
			return _ActiveId;
		}
		set
		{
			_ActiveId = value;
			ActiveIdHasVal = true;
		}
	}
	/// <summary>
	/// This is false if only _ActiveId is written, because only the property setter raises the
	/// flag.
	/// </summary>
	public bool ActiveIdSpecified
	{
		get
		{
			_ = ActiveId;
			return ActiveIdHasVal;
		}
	}
}
