using ProtoBuf;

namespace Garrevex
{
	//客户端获取悬赏怪经验池中经验请求
	[global::MessageAttribute((ushort)1404)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_GetMissionAndMonsterExp
	{
	}
}
