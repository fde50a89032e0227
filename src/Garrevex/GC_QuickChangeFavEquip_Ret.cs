/*
 * One int at tag 2, with nothing at tag 1, for protobuf-net. The tag, not the declaration, must
 * match the other side's schema; IndexSpecified tracks assignment.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1622)]
	[ProtoContract]
	public class GC_QuickChangeFavEquip_Ret
	{
		private bool IndexHasVal;

		public int _Index;

		[ProtoMember(2, IsRequired = true)]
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
	}
}
