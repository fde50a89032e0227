/*
 * An int at tag 1 and a long at tag 2 for protobuf-net, each tracked by a private flag that its
 * setter raises.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1632)]
	[ProtoContract]
	public class CG_RefreshShenShiTuTengTime
	{
		private bool IndexHasVal;

		public int _Index;

		private bool TimeHasVal;

		public long _Time;

		[ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				int index = this.Index;
				return this.IndexHasVal;
			}
		}

		/// <summary>
		/// Time is a 64-bit field. Assigning _Time directly changes the value but skips the flag,
		/// so TimeSpecified stays false.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				this._Time = value;
				this.TimeHasVal = true;
			}
		}

		public bool TimeSpecified
		{
			get
			{
				long time = this.Time;
				return this.TimeHasVal;
			}
		}
	}
}
