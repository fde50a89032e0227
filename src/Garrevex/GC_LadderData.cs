/*
 * Message id 936 with a required int LadderType and a required WELTATROLadderData Data, each
 * tracked by a presence flag.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(936)]
	[ProtoContract]
	public class GC_LadderData
	{
		private bool LadderTypeHasVal;

		public int _LadderType;

		private bool DataHasVal;

		public WELTATROLadderData _Data;

		[ProtoMember(1, IsRequired = true)]
		public int LadderType
		{
			get
			{
				return _LadderType;
			}
			set
			{
				_LadderType = value;
				LadderTypeHasVal = true;
			}
		}

		public bool LadderTypeSpecified
		{
			get
			{
				_ = LadderType;
				return LadderTypeHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public WELTATROLadderData Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
				DataHasVal = true;
			}
		}

		public bool DataSpecified
		{
			get
			{
				// Data must be non-null as well as assigned; setting Data = null leaves this
				// false.
				if (Data == null)
				{
					return false;
				}
				return DataHasVal;
			}
		}
	}
}
