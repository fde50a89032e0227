/*
 * One required int for protobuf-net. IndexSpecified reports whether the Index setter has run, so
 * an explicit 0 still counts as set.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1621)]
	[ProtoContract]
	public class CG_QuickChangeFavEquip_Ask
	{
		private bool IndexHasVal;

		public int _Index;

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
	}
}
