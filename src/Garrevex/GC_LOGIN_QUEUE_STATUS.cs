/*
 * Protobuf contract, under MessageAttribute number 17, with required int status and index and an
 * optional int WaitSec. Each setter raises a private HasVal flag that the matching Specified
 * property returns, and protobuf-net checks it before writing the member.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)17)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_LOGIN_QUEUE_STATUS
	{
		
		private bool statusHasVal;
		public int _status;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; statusHasVal=true;}
		}
		public bool statusSpecified
		{
			get { var x = status;return statusHasVal; }
		}
		
		private bool indexHasVal;
		public int _index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; indexHasVal=true;}
		}
		public bool indexSpecified
		{
			get { var x = index;return indexHasVal; }
		}
		
		private bool WaitSecHasVal;
		public int _WaitSec;
		/// <summary>
		/// WaitSec is optional: if it is never assigned through the property, WaitSecSpecified
		/// stays false, the field is left out, and a new instance on the reading side keeps 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"WaitSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WaitSec
		{
			get { return _WaitSec; }
			set { _WaitSec = value; WaitSecHasVal=true;}
		}
		public bool WaitSecSpecified
		{
			get { var x = WaitSec;return WaitSecHasVal; }
		}
	}
}
