/*
 * An int at tag 1, a long at tag 2 and an int at tag 3, all required, for protobuf-net. Each
 * setter raises a private flag that the matching Specified property returns, so callers can tell
 * an assigned 0 from a field that was never set.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1631)]
	[ProtoContract]
	public class SS_RefreshShenShiTuTengTime
	{
		private bool IndexHasVal;

		public int _Index;

		private bool TimeHasVal;

		public long _Time;

		private bool WorldServerTypeHasVal;

		public int _WorldServerType;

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
		/// Time is 64-bit, unlike the two int fields. Writing _Time directly skips the flag and
		/// leaves TimeSpecified false even though the value changed.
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

		[ProtoMember(3, IsRequired = true)]
		public int WorldServerType
		{
			get
			{
				return this._WorldServerType;
			}
			set
			{
				this._WorldServerType = value;
				this.WorldServerTypeHasVal = true;
			}
		}

		public bool WorldServerTypeSpecified
		{
			get
			{
				int worldServerType = this.WorldServerType;
				return this.WorldServerTypeHasVal;
			}
		}
	}
}
