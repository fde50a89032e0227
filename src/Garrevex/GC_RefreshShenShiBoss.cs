/*
 * Two required ints at tags 1 and 2 for protobuf-net, each with a flag that its setter raises.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1634)]
	[ProtoContract]
	public class GC_RefreshShenShiBoss
	{
		private bool RoleBaseIdHasVal;

		public int _RoleBaseId;

		private bool TypeHasVal;

		public int _Type;

		[ProtoMember(1, IsRequired = true)]
		public int RoleBaseId
		{
			get
			{
				return this._RoleBaseId;
			}
			set
			{
				this._RoleBaseId = value;
				this.RoleBaseIdHasVal = true;
			}
		}

		public bool RoleBaseIdSpecified
		{
			get
			{
				int roleBaseId = this.RoleBaseId;
				return this.RoleBaseIdHasVal;
			}
		}

		/// <summary>
		/// Type's flag is independent of RoleBaseId's, so setting RoleBaseId alone leaves
		/// TypeSpecified false and Type at 0.
		/// </summary>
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
