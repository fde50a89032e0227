/*
 * Message 846 carries one int, Index, as required field 1. Its property setter records that a
 * value was set.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)846)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_GetKaiFuPaiHangReward_Ask
{
	private bool IndexHasVal;
	public int _Index;
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
	public int Index
	{
		get
		{
			return _Index;
		}
		set
		{
			_Index = value;
			IndexHasVal = true;
		}
	}
	/// <summary>
	/// This is true only after Index is assigned through the property. Writing _Index does not
	/// count.
	/// </summary>
	public bool IndexSpecified
	{
		get
		{
			_ = Index;
			return IndexHasVal;
		}
	}
}
