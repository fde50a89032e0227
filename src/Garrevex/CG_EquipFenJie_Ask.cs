/*
 * One repeated long field for protobuf-net; the list starts empty, so it is never null.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1615)]
	[ProtoContract]
	public class CG_EquipFenJie_Ask
	{
		[ProtoMember(1)]
		public List<long> FenJieList = new List<long>();
	}
}
