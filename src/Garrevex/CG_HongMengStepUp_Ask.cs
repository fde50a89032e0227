/*
 * A long at tag 1 and an int at tag 2, both required, for protobuf-net. Each setter raises its own
 * flag, so GuidSpecified and FormulaIdSpecified are independent: setting Guid alone leaves
 * FormulaIdSpecified false and FormulaId at 0.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1625)]
	[ProtoContract]
	public class CG_HongMengStepUp_Ask
	{
		private bool GuidHasVal;

		public long _Guid;

		private bool FormulaIdHasVal;

		public int _FormulaId;

		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				long guid = this.Guid;
				return this.GuidHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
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
	}
}
