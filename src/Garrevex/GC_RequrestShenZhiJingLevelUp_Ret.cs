/*
 * One required field of type WELTATROShenZhiJingUnit, serialized by protobuf-net.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1602)]
	[ProtoContract]
	public class GC_RequrestShenZhiJingLevelUp_Ret
	{
		private bool ShenZhiJingUnitHasVal;

		public WELTATROShenZhiJingUnit _ShenZhiJingUnit;

		[ProtoMember(1, IsRequired = true)]
		public WELTATROShenZhiJingUnit ShenZhiJingUnit
		{
			get
			{
				return this._ShenZhiJingUnit;
			}
			set
			{
				this._ShenZhiJingUnit = value;
				this.ShenZhiJingUnitHasVal = true;
			}
		}

		public bool ShenZhiJingUnitSpecified
		{
			get
			{
				// Both a non-null value and a setter call are needed here. For example, setting
				// ShenZhiJingUnit to null raises the flag, yet this still returns false.
				return this.ShenZhiJingUnit != null && this.ShenZhiJingUnitHasVal;
			}
		}
	}
}
