/*
 * Message id 933 with a required int Id and an optional bool IsSelect, each with a presence flag
 * set by its setter.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(933)]
	[ProtoContract]
	public class CG_SelectArtifact_Ask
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
		/// Separates an explicit IsSelect = false (true here) from a value never set (false here),
		/// although both read false.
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
