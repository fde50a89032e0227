/*
 * A required int and a required bool at tags 1 and 2 for protobuf-net, each with its own
 * assignment flag.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1619)]
	[ProtoContract]
	public class GC_ShenZhuangCompound_Ret
	{
		private bool FormulaIdHasVal;

		public int _FormulaId;

		private bool IsSuccessHasVal;

		public bool _IsSuccess;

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

		/// <summary>
		/// IsSuccess false with IsSuccessSpecified true means false was set explicitly; when both
		/// are false, the field was never set.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public bool IsSuccess
		{
			get
			{
				return this._IsSuccess;
			}
			set
			{
				this._IsSuccess = value;
				this.IsSuccessHasVal = true;
			}
		}

		public bool IsSuccessSpecified
		{
			get
			{
				bool isSuccess = this.IsSuccess;
				return this.IsSuccessHasVal;
			}
		}
	}
}
