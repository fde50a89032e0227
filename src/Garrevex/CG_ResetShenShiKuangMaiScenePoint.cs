/*
 * Has no fields, so it serializes to an empty protobuf payload.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1630)]
	[ProtoContract]
	public class CG_ResetShenShiKuangMaiScenePoint
	{
	}
}
