/*
 * Protobuf contract, under MessageAttribute number 16, with required int result and
 * validateresult, a required string session, and optional int QueuePos and WaitSec. Each setter
 * raises a private HasVal flag that the matching Specified property returns, and protobuf-net
 * checks these to decide which members to write.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)16)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_LOGIN_RET
	{
		
		private bool resultHasVal;
		/// <summary>
		/// Writing _result directly skips the flag, so resultSpecified stays false.
		/// </summary>
		public int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; resultHasVal=true;}
		}
		public bool resultSpecified
		{
			get { var x = result;return resultHasVal; }
		}
		
		private bool validateresultHasVal;
		public int _validateresult;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"validateresult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int validateresult
		{
			get { return _validateresult; }
			set { _validateresult = value; validateresultHasVal=true;}
		}
		public bool validateresultSpecified
		{
			get { var x = validateresult;return validateresultHasVal; }
		}
		
		private bool sessionHasVal;
		public string _session;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"session")]
		public string session
		{
			get { return _session; }
			set { _session = value; sessionHasVal=true;}
		}
		public bool sessionSpecified
		{
			// Unlike the int members, this also needs a non-null value: session = null raises
			// sessionHasVal, but this still returns false.
			get { return session != null && sessionHasVal; }
		}
		
		private bool QueuePosHasVal;
		public int _QueuePos;
		/// <summary>
		/// QueuePos and WaitSec are optional, so a message built without assigning them leaves both
		/// fields out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"QueuePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int QueuePos
		{
			get { return _QueuePos; }
			set { _QueuePos = value; QueuePosHasVal=true;}
		}
		public bool QueuePosSpecified
		{
			get { var x = QueuePos;return QueuePosHasVal; }
		}
		
		private bool WaitSecHasVal;
		public int _WaitSec;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"WaitSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
