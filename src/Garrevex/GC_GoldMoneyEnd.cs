/*
 * Message 1414 carries two required ints, ItemId in field 1 and ItemNum in field 2. Each setter
 * stores its value and raises its own flag.
 */
using ProtoBuf;

namespace Garrevex
{
	//猜拳获得物品
	[global::MessageAttribute((ushort)1414)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_GoldMoneyEnd
	{
		
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal = true; }
		}
		public bool ItemIdSpecified => ItemId != null && ItemIdHasVal;
		
		private bool ItemNumHasVal;
		public int _ItemNum;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int ItemNum
		{
			get { return _ItemNum; }
			set { _ItemNum = value; ItemNumHasVal = true; }
		}
		/// <summary>
		/// Reports only whether the setter ran, so an ItemNum of 0 set through the property still
		/// counts as present.
		/// </summary>
		public bool ItemNumSpecified => ItemNum != null && ItemNumHasVal;
	}
}
