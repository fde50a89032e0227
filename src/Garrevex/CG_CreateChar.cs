/*
 * Protobuf contract, under MessageAttribute number 8, carrying a character-creation request: an
 * int id, a name, several client strings and an optional nested WELTATROKneadFaceFinalData. Every
 * member has the same shape: a private HasVal flag, a public backing field, a property whose
 * setter raises the flag, and a Specified property that protobuf-net checks before writing the
 * member. For string and object members, Specified also needs a non-null value, so setting null
 * raises the flag but still keeps the member off the wire. Only field 10 is optional; fields 1 to
 * 9, 11 and 12 are IsRequired.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)8)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_CreateChar
	{
		
		/// <summary>
		/// This flag is raised only through the CreateId setter and nothing here clears it, so the
		/// id cannot be marked absent again.
		/// </summary>
		private bool CreateIdHasVal;
		/// <summary>
		/// Assigning this public field directly bypasses CreateIdHasVal, so CreateIdSpecified stays
		/// false.
		/// </summary>
		public int _CreateId;
		/// <summary>
		/// TwosComplement is plain varint encoding: ids 0 to 127 take one byte, while a negative id
		/// such as -1 takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CreateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CreateId
		{
			get { return _CreateId; }
			set { _CreateId = value; CreateIdHasVal=true;}
		}
		public bool CreateIdSpecified
		{
			get { var x = CreateId;return CreateIdHasVal; }
		}
		
		private bool CharNameHasVal;
		public string _CharName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CharName")]
		public string CharName
		{
			get { return _CharName; }
			set { _CharName = value; CharNameHasVal=true;}
		}
		public bool CharNameSpecified
		{
			// Example: CharName = null sets CharNameHasVal to true, yet this still returns false
			// because of the null check.
			get { return CharName != null && CharNameHasVal; }
		}
		
		private bool platformIdHasVal;
		public string _platformId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"platformId")]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; platformIdHasVal=true;}
		}
		public bool platformIdSpecified
		{
			get { return platformId != null && platformIdHasVal; }
		}
		
		private bool platformNameHasVal;
		public string _platformName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"platformName")]
		public string platformName
		{
			get { return _platformName; }
			set { _platformName = value; platformNameHasVal=true;}
		}
		public bool platformNameSpecified
		{
			get { return platformName != null && platformNameHasVal; }
		}
		
		private bool channelIdHasVal;
		public string _channelId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"channelId")]
		public string channelId
		{
			get { return _channelId; }
			set { _channelId = value; channelIdHasVal=true;}
		}
		public bool channelIdSpecified
		{
			get { return channelId != null && channelIdHasVal; }
		}
		
		private bool channelNameHasVal;
		public string _channelName;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"channelName")]
		public string channelName
		{
			get { return _channelName; }
			set { _channelName = value; channelNameHasVal=true;}
		}
		public bool channelNameSpecified
		{
			get { return channelName != null && channelNameHasVal; }
		}
		
		private bool deviceIdHasVal;
		public string _deviceId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"deviceId")]
		public string deviceId
		{
			get { return _deviceId; }
			set { _deviceId = value; deviceIdHasVal=true;}
		}
		public bool deviceIdSpecified
		{
			get { return deviceId != null && deviceIdHasVal; }
		}
		
		private bool deviceNameHasVal;
		public string _deviceName;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"deviceName")]
		public string deviceName
		{
			get { return _deviceName; }
			set { _deviceName = value; deviceNameHasVal=true;}
		}
		public bool deviceNameSpecified
		{
			get { return deviceName != null && deviceNameHasVal; }
		}
		
		private bool MacAddressHasVal;
		public string _MacAddress;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"MacAddress")]
		public string MacAddress
		{
			get { return _MacAddress; }
			set { _MacAddress = value; MacAddressHasVal=true;}
		}
		public bool MacAddressSpecified
		{
			get { return MacAddress != null && MacAddressHasVal; }
		}
		
		private bool KneadFaceFinalDataHasVal;
		public global::Garrevex.WELTATROKneadFaceFinalData _KneadFaceFinalData;
		/// <summary>
		/// Unlike the string members, this attribute gives no Name, so protobuf-net falls back to
		/// the member name; on the wire only field number 10 counts.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public global::Garrevex.WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal=true;}
		}
		public bool KneadFaceFinalDataSpecified
		{
			// If the member was left null or never assigned, this is false and the nested message
			// is left out.
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
		}
		
		private bool JuhesdkuseridHasVal;
		public string _Juhesdkuserid;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"Juhesdkuserid")]
		public string Juhesdkuserid
		{
			get { return _Juhesdkuserid; }
			set { _Juhesdkuserid = value; JuhesdkuseridHasVal=true;}
		}
		public bool JuhesdkuseridSpecified
		{
			get { return Juhesdkuserid != null && JuhesdkuseridHasVal; }
		}
		
		private bool armTypeHasVal;
		public string _armType;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"armType")]
		public string armType
		{
			get { return _armType; }
			set { _armType = value; armTypeHasVal=true;}
		}
		public bool armTypeSpecified
		{
			get { return armType != null && armTypeHasVal; }
		}
	}
}
