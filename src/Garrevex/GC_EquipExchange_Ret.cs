/*
 * One repeated list of WELTATROEquipItem for protobuf-net; it starts empty, so it is never null.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1629)]
	[ProtoContract]
	public class GC_EquipExchange_Ret
	{
		[ProtoMember(1)]
		public List<WELTATROEquipItem> EquipList = new List<WELTATROEquipItem>();
	}
}
