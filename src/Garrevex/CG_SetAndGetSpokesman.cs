using ProtoBuf;

namespace Garrevex
{
	//代言
	[global::MessageAttribute((ushort)1410)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_SetAndGetSpokesman
	{
	}
}
