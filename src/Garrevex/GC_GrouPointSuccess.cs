/*
 * Message 1415 with one required int GrouPointId, and GrouPointIdSpecified becomes true only once
 * the property setter has stored a value.
 */
using ProtoBuf;

namespace Garrevex
{
	//成交
	[global::MessageAttribute((ushort)1415)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_GrouPointSuccess
	{
		
		private bool GrouPointIdHasVal;
		public int _GrouPointId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int GrouPointId
		{
			get { return _GrouPointId; }
			set { _GrouPointId = value; GrouPointIdHasVal = true; }
		}
		public bool GrouPointIdSpecified => GrouPointId != null && GrouPointIdHasVal;
	}
}
