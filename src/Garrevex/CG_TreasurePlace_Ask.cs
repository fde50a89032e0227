/*
 * Message id 928 with a required OptType and optional BoxId and Index ints. The setters mark their
 * members as present, so a request that sets only OptType reports false for BoxIdSpecified and
 * IndexSpecified.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(928)]
	[ProtoContract]
	public class CG_TreasurePlace_Ask
	{
		private bool OptTypeHasVal;

		public int _OptType;

		private bool BoxIdHasVal;

		public int _BoxId;

		private bool IndexHasVal;

		public int _Index;

		[ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			get
			{
				return _OptType;
			}
			set
			{
				_OptType = value;
				OptTypeHasVal = true;
			}
		}

		public bool OptTypeSpecified
		{
			get
			{
				_ = OptType;
				return OptTypeHasVal;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int BoxId
		{
			get
			{
				return _BoxId;
			}
			set
			{
				_BoxId = value;
				BoxIdHasVal = true;
			}
		}

		public bool BoxIdSpecified
		{
			get
			{
				_ = BoxId;
				return BoxIdHasVal;
			}
		}

		/// <summary>
		/// Member 3 is optional; an Index of 0 counts as present only when it was assigned through
		/// this setter.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int Index
		{
			get
			{
				return _Index;
			}
			set
			{
				_Index = value;
				IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				_ = Index;
				return IndexHasVal;
			}
		}
	}
}
