/*
 * Has no fields, so it serializes to an empty protobuf payload.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1604)]
	[ProtoContract]
	public class CG_RequestYuanShenLevelUp
	{
	}
}
