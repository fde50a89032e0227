/*
 * One required long for protobuf-net. Writing _EquipGuid directly changes the value but not
 * EquipGuidSpecified, so assign through EquipGuid.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1620)]
	[ProtoContract]
	public class CG_ShenZhuangDecompose_Ask
	{
		private bool EquipGuidHasVal;

		public long _EquipGuid;

		[ProtoMember(1, IsRequired = true)]
		public long EquipGuid
		{
			get
			{
				return this._EquipGuid;
			}
			set
			{
				this._EquipGuid = value;
				this.EquipGuidHasVal = true;
			}
		}

		public bool EquipGuidSpecified
		{
			get
			{
				long equipGuid = this.EquipGuid;
				return this.EquipGuidHasVal;
			}
		}
	}
}
