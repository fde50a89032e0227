/*
 * Two int fields for protobuf-net, each behind a property whose setter also raises a private flag.
 * The matching Specified property returns that flag, so callers can tell an explicitly assigned 0
 * from a field that was never set.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1612)]
	[ProtoContract]
	public class CG_ChangeJob7_Ask
	{
		private bool TypeHasVal;

		public int _Type;

		private bool IdHasVal;

		public int _Id;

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

		[ProtoMember(2, IsRequired = false)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int id = this.Id;
				return this.IdHasVal;
			}
		}
	}
}
