/*
 * Message 1411 with one field, a list of ints that starts empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	//服务器返回代言列表
	[global::MessageAttribute((ushort)1411)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_LoginSpokesmanDataList
	{
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<int>  SpokesmanDataList = new List<int>();
	}
}
