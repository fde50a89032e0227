/*
 * Declares protobuf-net message contracts for ping and pong, the login request, a drop effect, a
 * player suggestion, the character list and each character's entry, each tagged with a distinct
 * ushort MessageAttribute. Every scalar member follows one pattern: a public backing field, a
 * ProtoMember property whose setter also raises a private HasVal flag, and a read-only Specified
 * property. protobuf-net looks for a public bool named after a member plus Specified and writes
 * the member only when it returns true. A value is therefore sent only after its setter has run
 * and, for reference types, only when non-null. Lists have no flag.
 */
namespace Garrevex
{
	using System;
	using MessageAttribute = global ::MessageAttribute;
	using ProtoContract = global ::ProtoBuf.ProtoContractAttribute;
	using ProtoMember = global ::ProtoBuf.ProtoMemberAttribute;

    #region Others;

    /// <summary>
    /// ping包  （接收端需要返回pong)
    /// </summary>

    [MessageAttribute((ushort)1)]
    [ProtoContract()]
    public  class Msg_Ping
    {
        /// <summary>
        /// Only the send_ping_time setter raises this flag, so a value stored straight into
        /// _send_ping_time leaves it false and is not written when the message is serialized.
        /// </summary>
        private bool send_ping_timeHasVal;
        public  Int64 _send_ping_time;
        /// <summary>
        /// ProtoMember sits on the property, not the backing field, so protobuf-net reads and
        /// writes through get and set; on receive, the setter runs for each tag present and raises
        /// the flag.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public Int64 send_ping_time
        {
            get { return _send_ping_time;} 
            set { _send_ping_time = value; send_ping_timeHasVal = true;} 
        }
        public  bool send_ping_timeSpecified
            {
                // An Int64 can never be null, so the first test is always true and the result
                // equals send_ping_timeHasVal; a new Msg_Ping reports false, and after
                // send_ping_time = 0 it reports true, so an explicit zero is still sent.
                get { return send_ping_time != null && send_ping_timeHasVal;}
                
            }
    }

    /// <summary>
    /// pong包
    /// </summary>
    [MessageAttribute((ushort)2)]
    [ProtoContract()]
    public class Msg_Pong
    {
        /// <summary>
        /// Field 1 matches Msg_Ping's field 1 in name, type and tag number, and field 2 adds a
        /// second Int64 time with its own flag.
        /// </summary>
        private bool send_ping_timeHasVal;
        public  Int64 _send_ping_time;
        [ProtoMember(1, IsRequired = true)]
        public Int64 send_ping_time
        {
            get { return _send_ping_time;} 
            set { _send_ping_time = value; send_ping_timeHasVal = true;} 
        }
        public  bool send_ping_timeSpecified
            {
                get { return send_ping_time != null && send_ping_timeHasVal;}
                
            }
        private bool send_pong_timeHasVal;
        public  Int64 _send_pong_time;
        [ProtoMember(2, IsRequired = true)]
        public Int64 send_pong_time
        {
            get { return _send_pong_time;} 
            set { _send_pong_time = value; send_pong_timeHasVal = true;} 
        }
        /// <summary>
        /// The two times have separate flags, so setting send_ping_time leaves send_pong_timeHasVal
        /// false; only the member whose setter has run is written.
        /// </summary>
        public  bool send_pong_timeSpecified
            {
                get { return send_pong_time != null && send_pong_timeHasVal;}
                
            }
    }

    #endregion;

    #region Login and logout;
     [MessageAttribute((ushort)3)]
    [ProtoContract()]
    public class Msg_CS_Ask_Login
    {
        /// <summary>
        /// Every login member is a backing field and flag pair like this one; tags run 1 to 37 in
        /// declaration order, with 1 to 29 marked IsRequired = true and 30 to 37 marked false.
        /// </summary>
        private bool strAccountHasVal;
        public  string _strAccount;
        [ProtoMember(1, IsRequired = true)]
        public string strAccount
        {
            get { return _strAccount;} 
            set { _strAccount = value; strAccountHasVal = true;} 
        }
        public  bool strAccountSpecified
            {
                // For a string both checks matter: strAccount = null still raises
                // strAccountHasVal, but this returns false, so a null account is left out of the
                // message.
                get { return strAccount != null && strAccountHasVal;}
                
            }
        private bool sessionIdHasVal;
        public  string _sessionId;
        [ProtoMember(2, IsRequired = true)]
        public string sessionId
        {
            get { return _sessionId;} 
            set { _sessionId = value; sessionIdHasVal = true;} 
        }
        public  bool sessionIdSpecified
            {
                get { return sessionId != null && sessionIdHasVal;}
                
            }
        /// <summary>
        /// channelId is an Int32 under tag 3, so channelIdSpecified reduces to channelIdHasVal and
        /// an explicit 0 is still sent.
        /// </summary>
        private bool channelIdHasVal;
        public  Int32 _channelId;
        [ProtoMember(3, IsRequired = true)]
        public Int32 channelId
        {
            get { return _channelId;} 
            set { _channelId = value; channelIdHasVal = true;} 
        }
        public  bool channelIdSpecified
            {
                get { return channelId != null && channelIdHasVal;}
                
            }
        private bool channelDataHasVal;
        public  string _channelData;
        [ProtoMember(4, IsRequired = true)]
        public string channelData
        {
            get { return _channelData;} 
            set { _channelData = value; channelDataHasVal = true;} 
        }
        public  bool channelDataSpecified
            {
                get { return channelData != null && channelDataHasVal;}
                
            }
        private bool strSignHasVal;
        public  string _strSign;
        [ProtoMember(5, IsRequired = true)]
        public string strSign
        {
            get { return _strSign;} 
            set { _strSign = value; strSignHasVal = true;} 
        }
        public  bool strSignSpecified
            {
                get { return strSign != null && strSignHasVal;}
                
            }
        private bool strGameIdHasVal;
        public  string _strGameId;
        [ProtoMember(6, IsRequired = true)]
        public string strGameId
        {
            get { return _strGameId;} 
            set { _strGameId = value; strGameIdHasVal = true;} 
        }
        public  bool strGameIdSpecified
            {
                get { return strGameId != null && strGameIdHasVal;}
                
            }
        private bool strGameKeyHasVal;
        public  string _strGameKey;
        [ProtoMember(7, IsRequired = true)]
        public string strGameKey
        {
            get { return _strGameKey;} 
            set { _strGameKey = value; strGameKeyHasVal = true;} 
        }
        public  bool strGameKeySpecified
            {
                get { return strGameKey != null && strGameKeyHasVal;}
                
            }
        private bool strPlatformHasVal;
        public  string _strPlatform;
        [ProtoMember(8, IsRequired = true)]
        public string strPlatform
        {
            get { return _strPlatform;} 
            set { _strPlatform = value; strPlatformHasVal = true;} 
        }
        public  bool strPlatformSpecified
            {
                get { return strPlatform != null && strPlatformHasVal;}
                
            }
        private bool platformIdHasVal;
        public  string _platformId;
        [ProtoMember(9, IsRequired = true)]
        public string platformId
        {
            get { return _platformId;} 
            set { _platformId = value; platformIdHasVal = true;} 
        }
        public  bool platformIdSpecified
            {
                get { return platformId != null && platformIdHasVal;}
                
            }
        private bool platformNameHasVal;
        public  string _platformName;
        [ProtoMember(10, IsRequired = true)]
        public string platformName
        {
            get { return _platformName;} 
            set { _platformName = value; platformNameHasVal = true;} 
        }
        public  bool platformNameSpecified
            {
                get { return platformName != null && platformNameHasVal;}
                
            }
        /// <summary>
        /// This string under tag 11 is a separate member from the Int32 channelId under tag 3;
        /// assigning one never touches the other's flag, so each must be set on its own to be sent.
        /// </summary>
        private bool channelId2HasVal;
        public  string _channelId2;
        [ProtoMember(11, IsRequired = true)]
        public string channelId2
        {
            get { return _channelId2;} 
            set { _channelId2 = value; channelId2HasVal = true;} 
        }
        public  bool channelId2Specified
            {
                get { return channelId2 != null && channelId2HasVal;}
                
            }
        private bool channelNameHasVal;
        public  string _channelName;
        [ProtoMember(12, IsRequired = true)]
        public string channelName
        {
            get { return _channelName;} 
            set { _channelName = value; channelNameHasVal = true;} 
        }
        public  bool channelNameSpecified
            {
                get { return channelName != null && channelNameHasVal;}
                
            }
        private bool deviceIdHasVal;
        public  string _deviceId;
        [ProtoMember(13, IsRequired = true)]
        public string deviceId
        {
            get { return _deviceId;} 
            set { _deviceId = value; deviceIdHasVal = true;} 
        }
        public  bool deviceIdSpecified
            {
                get { return deviceId != null && deviceIdHasVal;}
                
            }
        private bool deviceNameHasVal;
        public  string _deviceName;
        [ProtoMember(14, IsRequired = true)]
        public string deviceName
        {
            get { return _deviceName;} 
            set { _deviceName = value; deviceNameHasVal = true;} 
        }
        public  bool deviceNameSpecified
            {
                get { return deviceName != null && deviceNameHasVal;}
                
            }
        private bool provinceIdHasVal;
        public  string _provinceId;
        [ProtoMember(15, IsRequired = true)]
        public string provinceId
        {
            get { return _provinceId;} 
            set { _provinceId = value; provinceIdHasVal = true;} 
        }
        public  bool provinceIdSpecified
            {
                get { return provinceId != null && provinceIdHasVal;}
                
            }
        private bool provinceNameHasVal;
        public  string _provinceName;
        [ProtoMember(16, IsRequired = true)]
        public string provinceName
        {
            get { return _provinceName;} 
            set { _provinceName = value; provinceNameHasVal = true;} 
        }
        public  bool provinceNameSpecified
            {
                get { return provinceName != null && provinceNameHasVal;}
                
            }
        private bool cityIdHasVal;
        public  string _cityId;
        [ProtoMember(17, IsRequired = true)]
        public string cityId
        {
            get { return _cityId;} 
            set { _cityId = value; cityIdHasVal = true;} 
        }
        public  bool cityIdSpecified
            {
                get { return cityId != null && cityIdHasVal;}
                
            }
        private bool cityNameHasVal;
        public  string _cityName;
        [ProtoMember(18, IsRequired = true)]
        public string cityName
        {
            get { return _cityName;} 
            set { _cityName = value; cityNameHasVal = true;} 
        }
        public  bool cityNameSpecified
            {
                get { return cityName != null && cityNameHasVal;}
                
            }
        private bool tokenHasVal;
        public  string _token;
        [ProtoMember(19, IsRequired = true)]
        public string token
        {
            get { return _token;} 
            set { _token = value; tokenHasVal = true;} 
        }
        public  bool tokenSpecified
            {
                get { return token != null && tokenHasVal;}
                
            }
        private bool verifyUrlHasVal;
        public  string _verifyUrl;
        [ProtoMember(20, IsRequired = true)]
        public string verifyUrl
        {
            get { return _verifyUrl;} 
            set { _verifyUrl = value; verifyUrlHasVal = true;} 
        }
        public  bool verifyUrlSpecified
            {
                get { return verifyUrl != null && verifyUrlHasVal;}
                
            }
        private bool isYSDKHasVal;
        public  Boolean _isYSDK;
        [ProtoMember(21, IsRequired = true)]
        public Boolean isYSDK
        {
            get { return _isYSDK;} 
            set { _isYSDK = value; isYSDKHasVal = true;} 
        }
        /// <summary>
        /// isYSDKSpecified depends only on isYSDKHasVal, so isYSDK = false still marks it specified
        /// and sends the false, while a value that is never set stays out.
        /// </summary>
        public  bool isYSDKSpecified
            {
                get { return isYSDK != null && isYSDKHasVal;}
                
            }
        private bool pfHasVal;
        public  string _pf;
        [ProtoMember(22, IsRequired = true)]
        public string pf
        {
            get { return _pf;} 
            set { _pf = value; pfHasVal = true;} 
        }
        public  bool pfSpecified
            {
                get { return pf != null && pfHasVal;}
                
            }
        private bool pfKeyHasVal;
        public  string _pfKey;
        [ProtoMember(23, IsRequired = true)]
        public string pfKey
        {
            get { return _pfKey;} 
            set { _pfKey = value; pfKeyHasVal = true;} 
        }
        public  bool pfKeySpecified
            {
                get { return pfKey != null && pfKeyHasVal;}
                
            }
        /// <summary>
        /// This Int32 is written only once its setter has run, like channelId, whatever value it
        /// holds.
        /// </summary>
        private bool ysdkLoginTypeHasVal;
        public  Int32 _ysdkLoginType;
        [ProtoMember(24, IsRequired = true)]
        public Int32 ysdkLoginType
        {
            get { return _ysdkLoginType;} 
            set { _ysdkLoginType = value; ysdkLoginTypeHasVal = true;} 
        }
        public  bool ysdkLoginTypeSpecified
            {
                get { return ysdkLoginType != null && ysdkLoginTypeHasVal;}
                
            }
        private bool MacAddressHasVal;
        public  string _MacAddress;
        [ProtoMember(25, IsRequired = true)]
        public string MacAddress
        {
            get { return _MacAddress;} 
            set { _MacAddress = value; MacAddressHasVal = true;} 
        }
        public  bool MacAddressSpecified
            {
                get { return MacAddress != null && MacAddressHasVal;}
                
            }
        private bool IMEIHasVal;
        public  string _IMEI;
        [ProtoMember(26, IsRequired = true)]
        public string IMEI
        {
            get { return _IMEI;} 
            set { _IMEI = value; IMEIHasVal = true;} 
        }
        public  bool IMEISpecified
            {
                get { return IMEI != null && IMEIHasVal;}
                
            }
        private bool DeviceSNHasVal;
        public  string _DeviceSN;
        [ProtoMember(27, IsRequired = true)]
        public string DeviceSN
        {
            get { return _DeviceSN;} 
            set { _DeviceSN = value; DeviceSNHasVal = true;} 
        }
        public  bool DeviceSNSpecified
            {
                get { return DeviceSN != null && DeviceSNHasVal;}
                
            }
        private bool IDFAHasVal;
        public  string _IDFA;
        [ProtoMember(28, IsRequired = true)]
        public string IDFA
        {
            get { return _IDFA;} 
            set { _IDFA = value; IDFAHasVal = true;} 
        }
        public  bool IDFASpecified
            {
                get { return IDFA != null && IDFAHasVal;}
                
            }
        private bool accessTokenHasVal;
        public  string _accessToken;
        [ProtoMember(29, IsRequired = true)]
        public string accessToken
        {
            get { return _accessToken;} 
            set { _accessToken = value; accessTokenHasVal = true;} 
        }
        public  bool accessTokenSpecified
            {
                get { return accessToken != null && accessTokenHasVal;}
                
            }
        /// <summary>
        /// From tag 30 on, every member is declared with IsRequired = false; the setter and
        /// Specified pattern is unchanged, so presence still follows the flag and, for strings, the
        /// null test.
        /// </summary>
        private bool timeHasVal;
        public  string _time;
        [ProtoMember(30, IsRequired = false)]
        public string time
        {
            get { return _time;} 
            set { _time = value; timeHasVal = true;} 
        }
        public  bool timeSpecified
            {
                get { return time != null && timeHasVal;}
                
            }
        private bool sdkUserIdHasVal;
        public  string _sdkUserId;
        [ProtoMember(31, IsRequired = false)]
        public string sdkUserId
        {
            get { return _sdkUserId;} 
            set { _sdkUserId = value; sdkUserIdHasVal = true;} 
        }
        public  bool sdkUserIdSpecified
            {
                get { return sdkUserId != null && sdkUserIdHasVal;}
                
            }
        private bool OAIDHasVal;
        public  string _OAID;
        [ProtoMember(32, IsRequired = false)]
        public string OAID
        {
            get { return _OAID;} 
            set { _OAID = value; OAIDHasVal = true;} 
        }
        public  bool OAIDSpecified
            {
                get { return OAID != null && OAIDHasVal;}
                
            }
        /// <summary>
        /// UnderAge and the later Int32 members ustp and aosARMType behave like channelId:
        /// Specified is their flag alone, so an explicit 0 is sent and an unset one is not.
        /// </summary>
        private bool UnderAgeHasVal;
        public  Int32 _UnderAge;
        [ProtoMember(33, IsRequired = false)]
        public Int32 UnderAge
        {
            get { return _UnderAge;} 
            set { _UnderAge = value; UnderAgeHasVal = true;} 
        }
        public  bool UnderAgeSpecified
            {
                get { return UnderAge != null && UnderAgeHasVal;}
                
            }
        private bool UmidHasVal;
        public  string _Umid;
        [ProtoMember(34, IsRequired = false)]
        public string Umid
        {
            get { return _Umid;} 
            set { _Umid = value; UmidHasVal = true;} 
        }
        public  bool UmidSpecified
            {
                get { return Umid != null && UmidHasVal;}
                
            }
        private bool zxpiHasVal;
        public  string _zxpi;
        [ProtoMember(35, IsRequired = false)]
        public string zxpi
        {
            get { return _zxpi;} 
            set { _zxpi = value; zxpiHasVal = true;} 
        }
        public  bool zxpiSpecified
            {
                get { return zxpi != null && zxpiHasVal;}
                
            }
        private bool ustpHasVal;
        public  Int32 _ustp;
        [ProtoMember(36, IsRequired = false)]
        public Int32 ustp
        {
            get { return _ustp;} 
            set { _ustp = value; ustpHasVal = true;} 
        }
        public  bool ustpSpecified
            {
                get { return ustp != null && ustpHasVal;}
                
            }
        private bool aosARMTypeHasVal;
        public  Int32 _aosARMType;
        [ProtoMember(37, IsRequired = false)]
        public Int32 aosARMType
        {
            get { return _aosARMType;} 
            set { _aosARMType = value; aosARMTypeHasVal = true;} 
        }
        public  bool aosARMTypeSpecified
            {
                get { return aosARMType != null && aosARMTypeHasVal;}
                
            }
    }
	#endregion;

    #region  绿色客户端特效;
    /// <summary>
    /// Holds two Int32 members, MonObjId under tag 1 marked IsRequired = true and EffId under tag 2
    /// marked false.
    /// </summary>
    [MessageAttribute((ushort)4)]
    [ProtoContract()]
    public  class GC_PlayDropEff
    {
        private bool MonObjIdHasVal;
        public  Int32 _MonObjId;
        [ProtoMember(1, IsRequired = true)]
        public Int32 MonObjId
        {
            get { return _MonObjId;} 
            set { _MonObjId = value; MonObjIdHasVal = true;} 
        }
        public  bool MonObjIdSpecified
            {
                get { return MonObjId != null && MonObjIdHasVal;}
                
            }
        /// <summary>
        /// When a received message has no tag 2, the setter never runs, so EffId reads 0 and
        /// EffIdSpecified is false; that pair tells an absent effect id apart from a sent 0.
        /// </summary>
        private bool EffIdHasVal;
        public  Int32 _EffId;
        [ProtoMember(2, IsRequired = false)]
        public Int32 EffId
        {
            get { return _EffId;} 
            set { _EffId = value; EffIdHasVal = true;} 
        }
        public  bool EffIdSpecified
            {
                get { return EffId != null && EffIdHasVal;}
                
            }
    }
    #endregion
    
    #region 玩家建议
    // 玩家建议
    [MessageAttribute((ushort)5)]
    [ProtoContract()]
    public class CG_Suggest
    {
        /// <summary>
        /// All seven members are strings under tags 1 to 7 in declaration order, each marked
        /// IsRequired = true, and each is written only when set through its property and non-null.
        /// </summary>
        private bool PlatformIdHasVal;
        public string _PlatformId;

        [ProtoMember(1, IsRequired = true)]
        public string PlatformId
        {
            get
            {return _PlatformId;} 
            set
            {_PlatformId = value; PlatformIdHasVal = true;}
        }

        public bool PlatformIdSpecified
        {
            get { return PlatformId != null && PlatformIdHasVal; }
        }

        private bool PlatformNameHasVal;
        public string _PlatformName;

        [ProtoMember(2, IsRequired = true)]
        public string PlatformName
        {
            get
            {return _PlatformName;}
            set
            {_PlatformName = value; PlatformNameHasVal = true;}
        }

        public bool PlatformNameSpecified
        {
            get { return PlatformName != null && PlatformNameHasVal; }
        }

        private bool ChannelIdHasVal;
        public string _ChannelId;

        [ProtoMember(3, IsRequired = true)]
        public string ChannelId
        {
            get
            {return _ChannelId;}
            set
            {_ChannelId = value; ChannelIdHasVal = true;}
        }

        public bool ChannelIdSpecified
        {
            get { return ChannelId != null && ChannelIdHasVal; }
        }

        private bool ChannelNameHasVal;
        public string _ChannelName;

        [ProtoMember(4, IsRequired = true)]
        public string ChannelName
        {
            get
            {return _ChannelName;}
            set
            {_ChannelName = value; ChannelNameHasVal = true;}
        }

        public bool ChannelNameSpecified
        {
            get { return ChannelName != null && ChannelNameHasVal; }
        }

        private bool DeviceIdHasVal;
        public string _DeviceId;

        [ProtoMember(5, IsRequired = true)]
        public string DeviceId
        {
            get
            {return _DeviceId;}
            set
            {_DeviceId = value; DeviceIdHasVal = true;}
        }

        public bool DeviceIdSpecified
        {
            get { return DeviceId != null && DeviceIdHasVal; }
        }

        private bool DeviceNameHasVal;
        public string _DeviceName;

        [ProtoMember(6, IsRequired = true)]
        public string DeviceName
        {
            get
            {return _DeviceName;}
            set
            {_DeviceName = value; DeviceNameHasVal = true;}
        }

        public bool DeviceNameSpecified
        {
            get { return DeviceName != null && DeviceNameHasVal; }
        }

        private bool SuggestionHasVal;
        public string _Suggestion;

        [ProtoMember(7, IsRequired = true)]
        public string Suggestion
        {
            get
            {return _Suggestion;}
            set
            {_Suggestion = value; SuggestionHasVal = true;}
        }

        /// <summary>
        /// A Suggestion assigned null raises SuggestionHasVal, but this returns false, so the text
        /// is dropped from the message while the other six fields may still be written.
        /// </summary>
        public bool SuggestionSpecified
        {
            get { return Suggestion != null && SuggestionHasVal; }
        }
    }
    #endregion

	#region 登入字符列表
	// 登入字符列表;
	[MessageAttribute((ushort)6)]
	[ProtoContract()]
	public  class GC_CharList
	{
		/// <summary>
		/// IsNoChar is a bool, so IsNoCharSpecified reduces to IsNoCharHasVal and an explicit false
		/// is written just as true would be.
		/// </summary>
		private bool IsNoCharHasVal;
		public  bool _IsNoChar;
		[ProtoMember(1, IsRequired = true)]
		public bool IsNoChar
		{
			get { return _IsNoChar;} 
			set { _IsNoChar = value; IsNoCharHasVal = true;} 
		}
		public  bool IsNoCharSpecified
		{
			get { return IsNoChar != null && IsNoCharHasVal;}
			
		}
		/// <summary>
		/// ServerId uses tag 3 although it is declared second; the wire pairs values by tag number,
		/// so CharLst under tag 2 and this field can sit in any order in the class without changing
		/// the encoding.
		/// </summary>
		private bool ServerIdHasVal;
		public  Int32 _ServerId;
		[ProtoMember(3, IsRequired = true)]
		public Int32 ServerId
		{
			get { return _ServerId;} 
			set { _ServerId = value; ServerIdHasVal = true;} 
		}
		public  bool ServerIdSpecified
		{
			get { return ServerId != null && ServerIdHasVal;}
			
		}
		/// <summary>
		/// Account under tag 4 is the only member of this class marked IsRequired = false.
		/// </summary>
		private bool AccountHasVal;
		public  string _Account;
		[ProtoMember(4, IsRequired = false)]
		public string Account
		{
			get { return _Account;} 
			set { _Account = value; AccountHasVal = true;} 
		}
		public  bool AccountSpecified
		{
			get { return Account != null && AccountHasVal;}
			
		}
		/// <summary>
		/// CharLst has no flag or Specified property and starts as an empty list, so a new
		/// GC_CharList never holds a null CharLst; an empty list puts no entries on the wire, and
		/// each CharListUnit is encoded as a nested message under tag 2.
		/// </summary>
		[ProtoMember(2)]
        public System.Collections.Generic.List<CharListUnit> CharLst = new System.Collections.Generic.List<CharListUnit>();
	}
    #endregion

    #region 角色列表单元
    // 角色列表单元;
    [MessageAttribute((ushort)7)]
    [ProtoContract()]
    public class CharListUnit
    {
        /// <summary>
        /// Serves as the element type of GC_CharList.CharLst and also carries its own
        /// MessageAttribute number; its scalar members use the same field, flag and Specified
        /// pattern.
        /// </summary>
        private bool CharGuidHasVal;
        public Int64 _CharGuid;

        [ProtoMember(1, IsRequired = true)]
        public Int64 CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }

        public bool CharGuidSpecified
        {
            // Like send_ping_time, an Int64 is never null, so CharGuidSpecified equals
            // CharGuidHasVal.
            get { return CharGuid != null && CharGuidHasVal; }

        }

        private bool CharNameHasVal;
        public string _CharName;

        [ProtoMember(2, IsRequired = true)]
        public string CharName
        {
            get { return _CharName; }
            set { _CharName = value; CharNameHasVal = true; }
        }

        public bool CharNameSpecified
        {
            // A CharName assigned null raises the flag, but this returns false, so the name is
            // left out while the other fields of the entry are still written.
            get { return CharName != null && CharNameHasVal; }

        }

        private bool CharLvlHasVal;
        public Int32 _CharLvl;

        [ProtoMember(3, IsRequired = true)]
        public Int32 CharLvl
        {
            get { return _CharLvl; }
            set { _CharLvl = value; CharLvlHasVal = true; }
        }

        public bool CharLvlSpecified
        {
            get { return CharLvl != null && CharLvlHasVal; }

        }

        private bool CharMenPaiHasVal;
        public Int32 _CharMenPai;

        [ProtoMember(4, IsRequired = true)]
        public Int32 CharMenPai
        {
            get { return _CharMenPai; }
            set { _CharMenPai = value; CharMenPaiHasVal = true; }
        }

        public bool CharMenPaiSpecified
        {
            get { return CharMenPai != null && CharMenPaiHasVal; }

        }

        /// <summary>
        /// Equip under tag 5 and AvatarColorInfos under tag 8 are flagless lists created empty;
        /// their elements are nested messages of the listed types, written in list order.
        /// </summary>
        [ProtoMember(5)]
        public System.Collections.Generic.List<WELTATROEquipItem> Equip = new System.Collections.Generic.List<WELTATROEquipItem>();
        private bool AvatarClothHasVal;
        public Int32 _AvatarCloth;

        [ProtoMember(6, IsRequired = true)]
        public Int32 AvatarCloth
        {
            get { return _AvatarCloth; }
            set { _AvatarCloth = value; AvatarClothHasVal = true; }
        }

        public bool AvatarClothSpecified
        {
            get { return AvatarCloth != null && AvatarClothHasVal; }

        }

        private bool AvatarWeaponHasVal;
        public Int32 _AvatarWeapon;

        [ProtoMember(7, IsRequired = true)]
        public Int32 AvatarWeapon
        {
            get { return _AvatarWeapon; }
            set { _AvatarWeapon = value; AvatarWeaponHasVal = true; }
        }

        public bool AvatarWeaponSpecified
        {
            get { return AvatarWeapon != null && AvatarWeaponHasVal; }

        }

        [ProtoMember(8)]
        public System.Collections.Generic.List<AvatarColorInfo> AvatarColorInfos =
            new System.Collections.Generic.List<AvatarColorInfo>();
        private bool ShowStarSoulIndexHasVal;
        public Int32 _ShowStarSoulIndex;

        [ProtoMember(9, IsRequired = true)]
        public Int32 ShowStarSoulIndex
        {
            get { return _ShowStarSoulIndex; }
            set { _ShowStarSoulIndex = value; ShowStarSoulIndexHasVal = true; }
        }

        public bool ShowStarSoulIndexSpecified
        {
            get { return ShowStarSoulIndex != null && ShowStarSoulIndexHasVal; }

        }

        private bool WingIdHasVal;
        public Int32 _WingId;

        [ProtoMember(10, IsRequired = true)]
        public Int32 WingId
        {
            get { return _WingId; }
            set { _WingId = value; WingIdHasVal = true; }
        }

        public bool WingIdSpecified
        {
            get { return WingId != null && WingIdHasVal; }

        }

        private bool BanTimeHasVal;
        public Int64 _BanTime;

        [ProtoMember(11, IsRequired = true)]
        public Int64 BanTime
        {
            get { return _BanTime; }
            set { _BanTime = value; BanTimeHasVal = true; }
        }

        public bool BanTimeSpecified
        {
            get
            {
                // Reads BanTime and discards the value; the getter only returns _BanTime, so the
                // result is BanTimeHasVal alone, the same outcome the null-test form gives for the
                // other value-type members.
                _ = BanTime;
                return BanTimeHasVal;
            }
        }

        private bool ChangeJobLevelHasVal;
        public Int32 _ChangeJobLevel;

        [ProtoMember(12, IsRequired = true)]
        public Int32 ChangeJobLevel
        {
            get { return _ChangeJobLevel; }
            set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true; }
        }

        public bool ChangeJobLevelSpecified
        {
            get
            {
                // Uses the same discard form as BanTimeSpecified, so ChangeJobLevelSpecified is
                // true only after the ChangeJobLevel setter has run, even when it stored 0.
                _ = ChangeJobLevel;
                return ChangeJobLevelHasVal;
            }
        }

        private bool PetSelectIdHasVal;
        public Int32 _PetSelectId;

        [ProtoMember(13, IsRequired = true)]
        public Int32 PetSelectId
        {
            get { return _PetSelectId; }
            set { _PetSelectId = value; PetSelectIdHasVal = true; }
        }

        public bool PetSelectIdSpecified
        {
            get { return PetSelectId != null && PetSelectIdHasVal; }

        }

        private bool ActivityAvatarIdHasVal;
        public Int32 _ActivityAvatarId;

        [ProtoMember(14, IsRequired = true)]
        public Int32 ActivityAvatarId
        {
            get { return _ActivityAvatarId; }
            set { _ActivityAvatarId = value; ActivityAvatarIdHasVal = true; }
        }

        public bool ActivityAvatarIdSpecified
        {
            get { return ActivityAvatarId != null && ActivityAvatarIdHasVal; }

        }

        private bool KneadFaceFinalDataHasVal;
        public WELTATROKneadFaceFinalData _KneadFaceFinalData;

        [ProtoMember(15, IsRequired = false)]
        public WELTATROKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }

        public bool KneadFaceFinalDataSpecified
        {
            // WELTATROKneadFaceFinalData is a reference type, so the null test takes effect here:
            // assigning null raises the flag yet keeps tag 15 off the wire, and a received message
            // without tag 15 leaves the member null.
            get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
        }

        private bool AvatarHairHasVal;
        public Int32 _AvatarHair;

        [ProtoMember(16, IsRequired = true)]
        public Int32 AvatarHair
        {
            get { return _AvatarHair; }
            set { _AvatarHair = value; AvatarHairHasVal = true; }
        }

        public bool AvatarHairSpecified
        {
            get { return AvatarHair != null && AvatarHairHasVal; }

        }

        private bool CharSexHasVal;
        public Int32 _CharSex;

        /// <summary>
        /// CharSex under tag 17 is marked optional between required tags 16 and 18; an unset
        /// CharSex is not written and reads 0 after a receive that lacks it.
        /// </summary>
        [ProtoMember(17, IsRequired = false)]
        public Int32 CharSex
        {
            get { return _CharSex; }
            set { _CharSex = value; CharSexHasVal = true; }
        }

        public bool CharSexSpecified
        {
            get { return CharSex != null && CharSexHasVal; }
        }

        private bool CharCombatPowerHasVal;
        public Int64 _CharCombatPower;

        [ProtoMember(18, IsRequired = true)]
        public Int64 CharCombatPower
        {
            get { return _CharCombatPower; }
            set { _CharCombatPower = value; CharCombatPowerHasVal = true; }
        }

        public bool CharCombatPowerSpecified
        {
            get
            {
                // In this discard form, CharCombatPowerSpecified is simply CharCombatPowerHasVal,
                // so an explicit combat power of 0 is still sent.
                _ = CharCombatPower;
                return CharCombatPowerHasVal;
            }
        }

        private bool WarPetTabIdHasVal;
        public Int32 _WarPetTabId;

        [ProtoMember(19, IsRequired = false)]
        public Int32 WarPetTabId
        {
            get { return _WarPetTabId; }
            set { _WarPetTabId = value; WarPetTabIdHasVal = true; }
        }

        public bool WarPetTabIdSpecified
        {
            get
            {
                // WarPetTabId (tag 19) and YuanShenLevel (tag 20) are optional Int32 members using
                // the same discard form, so each is written only after its setter runs.
                _ = WarPetTabId;
                return WarPetTabIdHasVal;
            }
        }

        private bool YuanShenLevelHasVal;
        public Int32 _YuanShenLevel;

        [ProtoMember(20, IsRequired = false)]
        public Int32 YuanShenLevel
        {
            get { return _YuanShenLevel; }
            set { _YuanShenLevel = value; YuanShenLevelHasVal = true; }
        }

        public bool YuanShenLevelSpecified
        {
            get
            {
                // this.YuanShenLevel reads the same property as an unqualified YuanShenLevel; the
                // value is discarded and only the flag decides.
                _ = this.YuanShenLevel;
                return YuanShenLevelHasVal;
            }
        }
    }
    #endregion
}
