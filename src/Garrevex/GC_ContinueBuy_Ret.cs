/*
 * Protobuf-net message with one required int, Id; setting Id through the property raises a private
 * flag, which IdSpecified then reports.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1811)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ContinueBuy_Ret
	{
		private bool IdHasVal;
		public int _Id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified
		{
			get { var tmp = Id; return IdHasVal; }
		}
	}
}
