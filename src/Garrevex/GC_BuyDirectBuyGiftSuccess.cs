/*
 * Two required ints at tags 1 and 2 for protobuf-net, each backed by a public field and a private
 * flag.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1638)]
	[ProtoContract]
	public class GC_BuyDirectBuyGiftSuccess
	{
		private bool RmbIdHasVal;

		public int _RmbId;

		private bool ResultHasVal;

		public int _Result;

		[ProtoMember(1, IsRequired = true)]
		public int RmbId
		{
			get
			{
				return this._RmbId;
			}
			set
			{
				this._RmbId = value;
				this.RmbIdHasVal = true;
			}
		}

		public bool RmbIdSpecified
		{
			get
			{
				int rmbId = this.RmbId;
				return this.RmbIdHasVal;
			}
		}

		/// <summary>
		/// Result keeps a flag separate from RmbId's, so an instance where only RmbId was assigned
		/// reports ResultSpecified false and Result 0.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int Result
		{
			get
			{
				return this._Result;
			}
			set
			{
				this._Result = value;
				this.ResultHasVal = true;
			}
		}

		public bool ResultSpecified
		{
			get
			{
				int result = this.Result;
				return this.ResultHasVal;
			}
		}
	}
}
