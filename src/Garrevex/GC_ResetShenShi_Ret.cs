/*
 * One required int for protobuf-net. UsedPointSpecified turns true only through the UsedPoint
 * setter, so writing _UsedPoint directly leaves it false.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1608)]
	[ProtoContract]
	public class GC_ResetShenShi_Ret
	{
		private bool UsedPointHasVal;

		public int _UsedPoint;

		[ProtoMember(1, IsRequired = true)]
		public int UsedPoint
		{
			get
			{
				return this._UsedPoint;
			}
			set
			{
				this._UsedPoint = value;
				this.UsedPointHasVal = true;
			}
		}

		public bool UsedPointSpecified
		{
			get
			{
				int usedPoint = this.UsedPoint;
				return this.UsedPointHasVal;
			}
		}
	}
}
