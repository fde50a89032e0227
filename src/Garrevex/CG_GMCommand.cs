/*
 * Protobuf contract, under MessageAttribute number 14, with a required int CommandId and three
 * optional parameters: two int and one long. Each setter raises a private HasVal flag that the
 * matching Specified property returns, so protobuf-net writes only the parameters that were
 * assigned.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)14)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_GMCommand
	{
		
		private bool CommandIdHasVal;
		public int _CommandId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CommandId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CommandId
		{
			get { return _CommandId; }
			set { _CommandId = value; CommandIdHasVal=true;}
		}
		public bool CommandIdSpecified
		{
			// The getter's result is thrown away and only the flag decides, so CommandId = 0 still
			// counts as specified.
			get { var x = CommandId;return CommandIdHasVal; }
		}
		
		private bool Param1HasVal;
		public int _Param1;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Param1
		{
			get { return _Param1; }
			set { _Param1 = value; Param1HasVal=true;}
		}
		public bool Param1Specified
		{
			get { var x = Param1;return Param1HasVal; }
		}
		
		private bool Param2HasVal;
		public int _Param2;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Param2
		{
			get { return _Param2; }
			set { _Param2 = value; Param2HasVal=true;}
		}
		public bool Param2Specified
		{
			get { var x = Param2;return Param2HasVal; }
		}
		
		private bool Param3HasVal;
		/// <summary>
		/// Unlike Param1 and Param2, Param3 is 64-bit; with TwosComplement a negative value still
		/// takes ten bytes.
		/// </summary>
		public long _Param3;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Param3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Param3
		{
			get { return _Param3; }
			set { _Param3 = value; Param3HasVal=true;}
		}
		public bool Param3Specified
		{
			get { var x = Param3;return Param3HasVal; }
		}
	}
}
