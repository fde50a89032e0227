/*
 * Protobuf contract, under MessageAttribute number 15, holding a required 64-bit Guid and two
 * optional bool flags. Each property setter raises a private HasVal flag, and the matching
 * Specified property returns that flag, which protobuf-net checks to decide whether to write the
 * member.
 */
using System;

using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)15)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_CheckOtherPlayerInfo
	{
		
		private bool GuidHasVal;
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified
		{
			// The getter's value is read and thrown away, so only the flag decides. Assigning 0
			// still counts as specified, but writing _Guid directly leaves this false.
			get { var x = Guid;return GuidHasVal; }
		}
		
		private bool GuildRequestHasVal;
		public bool _GuildRequest;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildRequest")]
		public bool GuildRequest
		{
			get { return _GuildRequest; }
			set { _GuildRequest = value; GuildRequestHasVal=true;}
		}
		public bool GuildRequestSpecified
		{
			get { var x = GuildRequest;return GuildRequestHasVal; }
		}
		
		private bool isRightHasVal;
		public bool _isRight;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isRight")]
		public bool isRight
		{
			get { return _isRight; }
			set { _isRight = value; isRightHasVal=true;}
		}
		public bool isRightSpecified
		{
			get { var x = isRight;return isRightHasVal; }
		}
	}
}
