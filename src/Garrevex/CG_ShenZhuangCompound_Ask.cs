/*
 * A required int with assignment tracking and a repeated long list, for protobuf-net. The list
 * starts empty, so adding items needs no null check.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1618)]
	[ProtoContract]
	public class CG_ShenZhuangCompound_Ask
	{
		private bool FormulaIdHasVal;

		public int _FormulaId;

		[ProtoMember(1, IsRequired = true)]
		public int FormulaId
		{
			get
			{
				return this._FormulaId;
			}
			set
			{
				this._FormulaId = value;
				this.FormulaIdHasVal = true;
			}
		}

		public bool FormulaIdSpecified
		{
			get
			{
				int formulaId = this.FormulaId;
				return this.FormulaIdHasVal;
			}
		}

		[ProtoMember(2)]
		public List<long> MaterialList = new List<long>();
	}
}
