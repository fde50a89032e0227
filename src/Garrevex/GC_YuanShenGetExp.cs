/*
 * A required long at tag 1 and a required int at tag 2 for protobuf-net. Each setter raises its
 * own flag, so ExpSpecified and TypeSpecified report assignment independently, even for 0.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1610)]
	[ProtoContract]
	public class GC_YuanShenGetExp
	{
		private bool ExpHasVal;

		public long _Exp;

		private bool TypeHasVal;

		public int _Type;

		[ProtoMember(1, IsRequired = true)]
		public long Exp
		{
			get
			{
				return this._Exp;
			}
			set
			{
				this._Exp = value;
				this.ExpHasVal = true;
			}
		}

		public bool ExpSpecified
		{
			get
			{
				long exp = this.Exp;
				return this.ExpHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				int type = this.Type;
				return this.TypeHasVal;
			}
		}
	}
}
