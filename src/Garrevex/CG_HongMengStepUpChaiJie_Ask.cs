/*
 * One required long for protobuf-net. GuidSpecified becomes true only when the Guid setter runs,
 * whether a caller assigns the value or deserialization does.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1626)]
	[ProtoContract]
	public class CG_HongMengStepUpChaiJie_Ask
	{
		private bool GuidHasVal;

		public long _Guid;

		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				long guid = this.Guid;
				return this.GuidHasVal;
			}
		}
	}
}
