/*
 * Message id 934 with a required int Id and an optional bool IsSelect, each tracked by its own
 * presence flag.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(934)]
	[ProtoContract]
	public class GC_SelectArtifact_Ret
	{
		private bool IdHasVal;

		public int _Id;

		private bool IsSelectHasVal;

		public bool _IsSelect;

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

		[ProtoMember(2, IsRequired = false)]
		public bool IsSelect
		{
			get
			{
				return _IsSelect;
			}
			set
			{
				_IsSelect = value;
				IsSelectHasVal = true;
			}
		}

		/// <summary>
		/// Separates an explicit false from an unset IsSelect, because both read false.
		/// </summary>
		public bool IsSelectSpecified
		{
			get
			{
				_ = IsSelect;
				return IsSelectHasVal;
			}
		}
	}
}
