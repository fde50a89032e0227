/*
 * Empty protobuf contract with MessageAttribute number 13; it carries no fields.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)13)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_AskCancleBianShen
	{
	}
}
