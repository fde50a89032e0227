/*
 * Message id 944 with a required int Id, a required long DelTime and an optional int Type. Each
 * setter stores its value and sets a private presence flag, which the matching Specified property
 * returns.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(944)]
	[ProtoContract]
	public class GC_AddJingXiXianGou
	{
		private bool IdHasVal;

		public int _Id;

		private bool DelTimeHasVal;

		public long _DelTime;

		private bool TypeHasVal;

		public int _Type;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}

		/// <summary>
		/// DelTime is a 64-bit long and the other two members are 32-bit ints.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long DelTime
		{
			get
			{
				return _DelTime;
			}
			set
			{
				_DelTime = value;
				DelTimeHasVal = true;
			}
		}

		public bool DelTimeSpecified
		{
			get
			{
				_ = DelTime;
				return DelTimeHasVal;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

		/// <summary>
		/// False until Type has been assigned, so a Type of 0 that was never set can be told apart
		/// from an explicit 0.
		/// </summary>
		public bool TypeSpecified
		{
			get
			{
				_ = Type;
				return TypeHasVal;
			}
		}
	}
}
