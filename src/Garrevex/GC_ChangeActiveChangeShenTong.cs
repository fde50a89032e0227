/*
 * Message 866 carries only a list of WELTATROChangeShenTongInfo entries, as field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)866)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_ChangeActiveChangeShenTong
{
	/// <summary>
	/// The list is created empty, so it is never null.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(1)]
	public List<WELTATROChangeShenTongInfo> ChangeShenTongInfo = new List<WELTATROChangeShenTongInfo>();
}
