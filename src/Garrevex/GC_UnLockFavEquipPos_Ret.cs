/*
 * An int and a bool at tags 1 and 2, both required, for protobuf-net. Each is backed by a public
 * field and a private assignment flag.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1624)]
	[ProtoContract]
	public class GC_UnLockFavEquipPos_Ret
	{
		private bool IndexHasVal;

		public int _Index;

		private bool IsActiveHasVal;

		public bool _IsActive;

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
		/// IsActive false with IsActiveSpecified true means false was assigned; when
		/// IsActiveSpecified is false, the field was never set.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				this._IsActive = value;
				this.IsActiveHasVal = true;
			}
		}

		public bool IsActiveSpecified
		{
			get
			{
				bool isActive = this.IsActive;
				return this.IsActiveHasVal;
			}
		}
	}
}
