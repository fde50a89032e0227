/*
 * Protobuf contract, under MessageAttribute number 9, with a required int CreateResult and a
 * required nested CharListUnit in CharData. Each member is tracked by a private HasVal flag that
 * its setter raises.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)9)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_RetCreateChar
	{
		
		private bool CreateResultHasVal;
		public int _CreateResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CreateResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CreateResult
		{
			get { return _CreateResult; }
			set { _CreateResult = value; CreateResultHasVal=true;}
		}
		public bool CreateResultSpecified
		{
			get { var x = CreateResult;return CreateResultHasVal; }
		}
		
		private bool CharDataHasVal;
		public global::Garrevex.CharListUnit _CharData;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public global::Garrevex.CharListUnit CharData
		{
			get { return _CharData; }
			set { _CharData = value; CharDataHasVal=true;}
		}
		public bool CharDataSpecified
		{
			// This returns true only when CharData is non-null and was assigned through the
			// property.
			get { return CharData != null && CharDataHasVal; }
		}
	}
}
