/*
 * One required int for protobuf-net. The setter records the assignment, so EquipPointSpecified
 * turns true even when 0 is set, but stays false if _EquipPoint is written directly.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1635)]
	[ProtoContract]
	public class CG_EquipGongZhen_Ask
	{
		private bool EquipPointHasVal;

		public int _EquipPoint;

		[ProtoMember(1, IsRequired = true)]
		public int EquipPoint
		{
			get
			{
				return this._EquipPoint;
			}
			set
			{
				this._EquipPoint = value;
				this.EquipPointHasVal = true;
			}
		}

		public bool EquipPointSpecified
		{
			get
			{
				int equipPoint = this.EquipPoint;
				return this.EquipPointHasVal;
			}
		}
	}
}
