/*
 * One required int for protobuf-net. The setter raises a private flag, so
 * EquipGongZhenLevelSpecified distinguishes an assigned 0 from an unset field; direct writes to
 * the backing field skip that flag.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1636)]
	[ProtoContract]
	public class GC_EquipGongZhen_Ret
	{
		private bool EquipGongZhenLevelHasVal;

		public int _EquipGongZhenLevel;

		[ProtoMember(1, IsRequired = true)]
		public int EquipGongZhenLevel
		{
			get
			{
				return this._EquipGongZhenLevel;
			}
			set
			{
				this._EquipGongZhenLevel = value;
				this.EquipGongZhenLevelHasVal = true;
			}
		}

		public bool EquipGongZhenLevelSpecified
		{
			get
			{
				int equipGongZhenLevel = this.EquipGongZhenLevel;
				return this.EquipGongZhenLevelHasVal;
			}
		}
	}
}
