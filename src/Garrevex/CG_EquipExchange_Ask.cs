/*
 * A bool field with assignment tracking plus a repeated long field for protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1628)]
	[ProtoContract]
	public class CG_EquipExchange_Ask
	{
		private bool SelfMenPaiHasVal;

		public bool _SelfMenPai;

		[ProtoMember(2, IsRequired = true)]
		public bool SelfMenPai
		{
			get
			{
				return this._SelfMenPai;
			}
			set
			{
				this._SelfMenPai = value;
				this.SelfMenPaiHasVal = true;
			}
		}

		public bool SelfMenPaiSpecified
		{
			get
			{
				bool selfMenPai = this.SelfMenPai;
				return this.SelfMenPaiHasVal;
			}
		}

		/// <summary>
		/// This is tag 1 even though it is declared last, because the tag number, not the
		/// declaration order, identifies the field on the wire. The list starts empty, so it is
		/// never null on a new instance.
		/// </summary>
		[ProtoMember(1)]
		public List<long> GuidList = new List<long>();
	}
}
