/*
 * Three required ints at tags 1 to 3 for protobuf-net. Each one is backed by a public field and a
 * private flag raised by its setter, and a matching Specified property reports that flag. An
 * instance where only some properties were assigned reports the rest as unspecified at 0.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1633)]
	[ProtoContract]
	public class SS_RefreshShenShiBossTime
	{
		private bool IndexHasVal;

		public int _Index;

		private bool TypeHasVal;

		public int _Type;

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

		/// <summary>
		/// Tag 3. Its flag is independent, so an instance with only Index and Type set reports
		/// WorldServerTypeSpecified false.
		/// </summary>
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
