/*
 * Protobuf contract, under MessageAttribute number 11, holding one required 64-bit SelectCharGuid;
 * SelectCharGuidSpecified becomes true after any assignment through the property, 0 included.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)11)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_SelectChar
	{
		
		private bool SelectCharGuidHasVal;
		public long _SelectCharGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SelectCharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long SelectCharGuid
		{
			get { return _SelectCharGuid; }
			set { _SelectCharGuid = value; SelectCharGuidHasVal=true;}
		}
		public bool SelectCharGuidSpecified
		{
			get { var x = SelectCharGuid;return SelectCharGuidHasVal; }
		}
	}
}
