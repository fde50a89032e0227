/*
 * One required int for protobuf-net. TypeSpecified is true only after the Type setter runs,
 * including when it is set to 0.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1611)]
	[ProtoContract]
	public class GC_ChangeJob7_Ret
	{
		private bool TypeHasVal;

		public int _Type;

		[ProtoMember(1, IsRequired = true)]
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
