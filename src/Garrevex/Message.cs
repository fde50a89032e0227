/*
 * Declares protobuf-net message contracts for diamond compounding, several chat exchanges (text,
 * links, voice, user lookup, system broadcasts, clearing) and god-equip strengthening. Each class
 * has its own MessageAttribute number from 190 to 205 and numbered ProtoMember tags. Every
 * non-list field follows one pattern: a property whose setter writes a public backing field and
 * raises a private HasVal flag, and a read-only Specified property that reports that flag, also
 * requiring a non-null value for strings, byte arrays and nested messages. Repeated fields are
 * plain lists created empty, with no flag. The classes hold no logic beyond this and share no
 * state.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    #region Define Struct For Message
    /// <summary>
    /// Request with four required int fields, tags 1 to 4: target id and amount first, then source
    /// id and amount. Each is a varint on the wire, so a value of 5 at tag 2 encodes as key byte
    /// 0x10 (2 &lt;&lt; 3 | 0) followed by 0x05.
    /// </summary>
    [global::MessageAttribute(190)]
    [ProtoContract()]
    public class CG_DiamondNormalCompound_Ask
    {

        /// <summary>
        /// Starts false and is raised only by the setter, never lowered again. Assigning 0 still
        /// raises it, so Specified tells "set to zero" apart from "never set".
        /// </summary>
        private bool targetDiamondIdHasVal = false;
        /// <summary>
        /// Because the attribute sits on the property rather than the backing field, protobuf-net
        /// reads and writes through this getter and setter, so a decoded message comes back with
        /// the flag raised.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int targetDiamondId
        {
            get { return this._targetDiamondId; }
            set {
                this._targetDiamondId = value;
                targetDiamondIdHasVal = true;
            }
        }
          /// <summary>
          /// Returns only the flag; an int has no null case, so unlike the string and array fields
          /// there is no value check here.
          /// </summary>
          public bool targetDiamondIdSpecified
        {
            get { return targetDiamondIdHasVal; }
        }
        /// <summary>
        /// Public backing field. Writing it directly bypasses the setter, so the value changes but
        /// targetDiamondIdSpecified stays false; set the property when the flag matters.
        /// </summary>
        public int _targetDiamondId;
        private bool targetDiamondAmountHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public int targetDiamondAmount
        {
            get { return this._targetDiamondAmount; }
            set {
                this._targetDiamondAmount = value;
                targetDiamondAmountHasVal = true;
            }
        }
          public bool targetDiamondAmountSpecified
        {
            get { return targetDiamondAmountHasVal; }
        }
        public int _targetDiamondAmount;
        /// <summary>
        /// The member names keep their spelling as written. The wire carries only tag 3, not the
        /// name, so renaming would change the C# API for callers but not the encoded bytes.
        /// </summary>
        private bool sourceDiamodIdHasVal = false;
        [ProtoMember(3, IsRequired = true)]
        public int sourceDiamodId
        {
            get { return this._sourceDiamodId; }
            set {
                this._sourceDiamodId = value;
                sourceDiamodIdHasVal = true;
            }
        }
          public bool sourceDiamodIdSpecified
        {
            get { return sourceDiamodIdHasVal; }
        }
        public int _sourceDiamodId;
        private bool sourceDiamodAmountHasVal = false;
        [ProtoMember(4, IsRequired = true)]
        public int sourceDiamodAmount
        {
            get { return this._sourceDiamodAmount; }
            set {
                this._sourceDiamodAmount = value;
                sourceDiamodAmountHasVal = true;
            }
        }
          public bool sourceDiamodAmountSpecified
        {
            get { return sourceDiamodAmountHasVal; }
        }
        public int _sourceDiamodAmount;

    }
    /// <summary>
    /// Reply to the compound request: result at tag 1, then target id and amount at tags 2 and 3.
    /// These tags differ from the request class, where targetDiamondId is tag 1, so tag numbers
    /// cannot be copied between the two.
    /// </summary>
    [global::MessageAttribute(191)]
    [ProtoContract()]
    public class GC_DiamondNormalCompound_Ret
    {

        /// <summary>
        /// Same HasVal rule as every other field: raised by any assignment through the setter,
        /// including 0.
        /// </summary>
        private bool resultHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public int result
        {
            get { return this._result; }
            set {
                this._result = value;
                resultHasVal = true;
            }
        }
          public bool resultSpecified
        {
            get { return resultHasVal; }
        }
        /// <summary>
        /// Writing _result directly leaves resultSpecified false.
        /// </summary>
        public int _result;
        private bool targetDiamondIdHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public int targetDiamondId
        {
            get { return this._targetDiamondId; }
            set {
                this._targetDiamondId = value;
                targetDiamondIdHasVal = true;
            }
        }
          public bool targetDiamondIdSpecified
        {
            get { return targetDiamondIdHasVal; }
        }
        public int _targetDiamondId;
        private bool targetDiamondAmountHasVal = false;
        [ProtoMember(3, IsRequired = true)]
        public int targetDiamondAmount
        {
            get { return this._targetDiamondAmount; }
            set {
                this._targetDiamondAmount = value;
                targetDiamondAmountHasVal = true;
            }
        }
          public bool targetDiamondAmountSpecified
        {
            get { return targetDiamondAmountHasVal; }
        }
        public int _targetDiamondAmount;

    }
    #endregion
    #region Define Struct For Message
    /// <summary>
    /// Request with a required int Type at tag 1 and a ulong Guid at tag 2.
    /// </summary>
    [global::MessageAttribute(192)]
    [ProtoContract()]
    public class CG_ChatClickUrl_Ask
    {

        private bool TypeHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set {
                this._Type = value;
                TypeHasVal = true;
            }
        }
          public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
        public int _Type;
        private bool GuidHasVal = false;
        /// <summary>
        /// A ulong is written as an unsigned varint, so small ids take one byte and values above
        /// 2^63 take the full ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public ulong Guid
        {
            get { return this._Guid; }
            set {
                this._Guid = value;
                GuidHasVal = true;
            }
        }
          public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }
        public ulong _Guid;

    }
    /// <summary>
    /// Reply that repeats the request's two fields with the same tags and adds an optional nested
    /// ChatShowEquip at tag 3. Type and Guid can therefore be copied field for field from the
    /// request.
    /// </summary>
    [global::MessageAttribute(193)]
    [ProtoContract()]
    public class GC_ChatClickUrl_Ret
    {

        private bool TypeHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set {
                this._Type = value;
                TypeHasVal = true;
            }
        }
          public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
        public int _Type;
        private bool GuidHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public ulong Guid
        {
            get { return this._Guid; }
            set {
                this._Guid = value;
                GuidHasVal = true;
            }
        }
          public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }
        public ulong _Guid;
        private bool EquipHasVal = false;
        /// <summary>
        /// The nested message is length-delimited: its key is (3 &lt;&lt; 3) | 2 = 26, followed by
        /// the byte length and the encoded ChatShowEquip.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public ChatShowEquip Equip
        {
            get { return this._Equip; }
            set {
                this._Equip = value;
                EquipHasVal = true;
            }
        }
          public bool EquipSpecified
        {
            // Needs both the flag and a non-null value. Assigning Equip = null raises the flag,
            // yet this returns false, so a null equip is treated as absent.
            get { return Equip != null && EquipHasVal; }
        }
        public ChatShowEquip _Equip;

    }
    #endregion
    #region Define Struct For Message
    /// <summary>
    /// Lookup request whose Guid is a signed long at tag 1, unlike the ulong Guid in the click-url
    /// messages; C# needs an explicit cast to move a value between the two types.
    /// </summary>
    [global::MessageAttribute(194)]
    [ProtoContract()]
    public class CG_ChatUserInfo_Ask
    {

        private bool GuidHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            // A negative long is written as a ten-byte varint because it is not zigzag-encoded; -1
            // therefore costs ten bytes plus the key.
            get { return this._Guid; }
            set {
                this._Guid = value;
                GuidHasVal = true;
            }
        }
          public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }
        public long _Guid;
        private bool MemberRequestHasVal = false;
        /// <summary>
        /// Optional bool at tag 2. Specified tells an explicit false apart from never assigned,
        /// which the bool value alone cannot.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public bool MemberRequest
        {
            get { return this._MemberRequest; }
            set {
                this._MemberRequest = value;
                MemberRequestHasVal = true;
            }
        }
          public bool MemberRequestSpecified
        {
            get { return MemberRequestHasVal; }
        }
        public bool _MemberRequest;

    }
    #endregion
    #region Define Struct For Message
    /// <summary>
    /// Outgoing chat message with text, an int type, attached link records, a long target id and an
    /// optional emotion id.
    /// </summary>
    [global::MessageAttribute(195)]
    [ProtoContract()]
    public class CG_ChatSendMsg
    {

        private bool MessageHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public string Message
        {
            get { return this._Message; }
            set {
                this._Message = value;
                MessageHasVal = true;
            }
        }
          public bool MessageSpecified
        {
            // A string counts as specified only when it is non-null and has gone through the
            // setter. An empty string is non-null, so it still counts and is encoded as a
            // zero-length field.
            get { return Message != null && MessageHasVal; }
        }
        public string _Message;
        private bool MsgTypeHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public int MsgType
        {
            get { return this._MsgType; }
            set {
                this._MsgType = value;
                MsgTypeHasVal = true;
            }
        }
          public bool MsgTypeSpecified
        {
            get { return MsgTypeHasVal; }
        }
        public int _MsgType;
        /// <summary>
        /// Repeated field with no Specified flag. An empty list writes no bytes. Decoding reuses
        /// the list created here, and each entry is added as a new UrlData.
        /// </summary>
        [ProtoMember(3)]
        public List<UrlData> UrlData = new List<UrlData>();
        /// <summary>
        /// Tag 4 comes after the list's tag 3 in declaration as well, so field order here matches
        /// tag order.
        /// </summary>
        private bool TargetIdHasVal = false;
        [ProtoMember(4, IsRequired = true)]
        public long TargetId
        {
            get { return this._TargetId; }
            set {
                this._TargetId = value;
                TargetIdHasVal = true;
            }
        }
          public bool TargetIdSpecified
        {
            get { return TargetIdHasVal; }
        }
        public long _TargetId;
        private bool EmotionIdHasVal = false;
        /// <summary>
        /// Optional; leaving it unset keeps EmotionIdSpecified false, which tells "no emotion"
        /// apart from an emotion id of 0.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public int EmotionId
        {
            get { return this._EmotionId; }
            set {
                this._EmotionId = value;
                EmotionIdHasVal = true;
            }
        }
          public bool EmotionIdSpecified
        {
            get { return EmotionIdHasVal; }
        }
        public int _EmotionId;

    }
    /// <summary>
    /// Carries only message text and link records, with no type, target or emotion fields, so
    /// CG_ChatSendMsg members cannot be mapped onto it one to one.
    /// </summary>
    [global::MessageAttribute(196)]
    [ProtoContract()]
    public class CG_QuickShoutFormTeam
    {

        private bool MessageHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public string Message
        {
            get { return this._Message; }
            set {
                this._Message = value;
                MessageHasVal = true;
            }
        }
          public bool MessageSpecified
        {
            // Same non-null-and-flag rule as the other string fields.
            get { return Message != null && MessageHasVal; }
        }
        public string _Message;
        [ProtoMember(2)]
        public List<UrlData> UrlData = new List<UrlData>();
    }
    /// <summary>
    /// Received chat message, the widest contract here: tags 1 to 11 are marked required, tags 12
    /// to 21 optional, with the link list at tag 7.
    /// </summary>
    [global::MessageAttribute(197)]
    [ProtoContract()]
    public class GC_ChatGetMsg
    {

        private bool MessageHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public string Message
        {
            get { return this._Message; }
            set {
                this._Message = value;
                MessageHasVal = true;
            }
        }
          public bool MessageSpecified
        {
            get { return Message != null && MessageHasVal; }
        }
        public string _Message;
        private bool MsgTypeHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public int MsgType
        {
            get { return this._MsgType; }
            set {
                this._MsgType = value;
                MsgTypeHasVal = true;
            }
        }
          public bool MsgTypeSpecified
        {
            get { return MsgTypeHasVal; }
        }
        public int _MsgType;
        /// <summary>
        /// SenderId is a signed long, matching the long Guid in CG_ChatUserInfo_Ask rather than the
        /// ulong in the click-url messages.
        /// </summary>
        private bool SenderIdHasVal = false;
        [ProtoMember(3, IsRequired = true)]
        public long SenderId
        {
            get { return this._SenderId; }
            set {
                this._SenderId = value;
                SenderIdHasVal = true;
            }
        }
          public bool SenderIdSpecified
        {
            get { return SenderIdHasVal; }
        }
        public long _SenderId;
        private bool SenderNameHasVal = false;
        [ProtoMember(4, IsRequired = true)]
        public string SenderName
        {
            get { return this._SenderName; }
            set {
                this._SenderName = value;
                SenderNameHasVal = true;
            }
        }
          public bool SenderNameSpecified
        {
            get { return SenderName != null && SenderNameHasVal; }
        }
        public string _SenderName;
        private bool MenPaiHasVal = false;
        [ProtoMember(5, IsRequired = true)]
        public int MenPai
        {
            get { return this._MenPai; }
            set {
                this._MenPai = value;
                MenPaiHasVal = true;
            }
        }
          public bool MenPaiSpecified
        {
            get { return MenPaiHasVal; }
        }
        public int _MenPai;
        private bool LevelHasVal = false;
        [ProtoMember(6, IsRequired = true)]
        public int Level
        {
            get { return this._Level; }
            set {
                this._Level = value;
                LevelHasVal = true;
            }
        }
          public bool LevelSpecified
        {
            get { return LevelHasVal; }
        }
        public int _Level;
        /// <summary>
        /// Link list named url here, where the sending classes call it UrlData; the wire uses tag 7
        /// only, so the name has no effect on the bytes.
        /// </summary>
        [ProtoMember(7)]
        public List<UrlData> url = new List<UrlData>();
        /// <summary>
        /// Result follows the same flag pattern, reading the flag through this.ResultHasVal; that
        /// is the same field as in the other getters.
        /// </summary>
        private bool ResultHasVal = false;
        [ProtoMember(8, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set {
                 this._Result = value;
                ResultHasVal = true;
            }
        }
          public bool ResultSpecified
        {
            get { return this.ResultHasVal; }
        }
        public int _Result;
        private bool SendTimeHasVal = false;
        [ProtoMember(9, IsRequired = true)]
        public long SendTime
        {
            get { return this._SendTime; }
            set {
                this._SendTime = value;
                SendTimeHasVal = true;
            }
        }
          public bool SendTimeSpecified
        {
            get { return SendTimeHasVal; }
        }
        public long _SendTime;
        private bool SoundDataGuidHasVal = false;
        /// <summary>
        /// ulong id at tag 10; CG_RequestSoundData and GC_SendSoundData carry a SoundDataGuid of
        /// the same type at tag 1.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public ulong SoundDataGuid
        {
            get { return this._SoundDataGuid; }
            set {
                this._SoundDataGuid = value;
                SoundDataGuidHasVal = true;
            }
        }
          public bool SoundDataGuidSpecified
        {
            get { return SoundDataGuidHasVal; }
        }
        public ulong _SoundDataGuid;
        private bool VipHasVal = false;
        [ProtoMember(11, IsRequired = true)]
        public int Vip
        {
            get { return this._Vip; }
            set {
                this._Vip = value;
                VipHasVal = true;
            }
        }
          public bool VipSpecified
        {
            get { return VipHasVal; }
        }
        public int _Vip;
        private bool SoundDataHasVal = false;
        /// <summary>
        /// Optional byte array at tag 12, key (12 &lt;&lt; 3) | 2 = 98. A non-null empty array
        /// still counts as specified and is written as the key plus a zero length.
        /// </summary>
        [ProtoMember(12, IsRequired = false)]
        public byte[] SoundData
        {
            get { return this._SoundData; }
            set {
                this._SoundData = value;
                SoundDataHasVal = true;
            }
        }
          public bool SoundDataSpecified
        {
            get { return SoundData != null && SoundDataHasVal; }
        }
        public byte[] _SoundData;
        private bool SoundDataLengthHasVal = false;
        /// <summary>
        /// A float is written as fixed 32-bit, key (13 &lt;&lt; 3) | 5 = 109, so it always takes
        /// four data bytes whatever its value.
        /// </summary>
        [ProtoMember(13, IsRequired = false)]
        public float SoundDataLength
        {
            get { return this._SoundDataLength; }
            set {
                this._SoundDataLength = value;
                SoundDataLengthHasVal = true;
            }
        }
          public bool SoundDataLengthSpecified
        {
            get { return SoundDataLengthHasVal; }
        }
        public float _SoundDataLength;
        private bool RecIdHasVal = false;
        [ProtoMember(14, IsRequired = false)]
        public long RecId
        {
            get { return this._RecId; }
            set {
                this._RecId = value;
                RecIdHasVal = true;
            }
        }
          public bool RecIdSpecified
        {
            get { return RecIdHasVal; }
        }
        public long _RecId;
        private bool WorldIdHasVal = false;
        [ProtoMember(15, IsRequired = false)]
        public int WorldId
        {
            get { return this._WorldId; }
            set {
                this._WorldId = value;
                WorldIdHasVal = true;
            }
        }
          public bool WorldIdSpecified
        {
            get { return WorldIdHasVal; }
        }
        public int _WorldId;
        private bool ServerNameHasVal = false;
        /// <summary>
        /// From tag 16 upward a key no longer fits in one byte: (16 &lt;&lt; 3) | 2 = 130 exceeds
        /// 127, so it is written as a two-byte varint. The same holds for tags 17 to 21.
        /// </summary>
        [ProtoMember(16, IsRequired = false)]
        public string ServerName
        {
            get { return this._ServerName; }
            set {
                this._ServerName = value;
                ServerNameHasVal = true;
            }
        }
          public bool ServerNameSpecified
        {
            get { return ServerName != null && ServerNameHasVal; }
        }
        public string _ServerName;
        private bool HeadPeiShiIdHasVal = false;
        [ProtoMember(17, IsRequired = false)]
        public int HeadPeiShiId
        {
            get { return this._HeadPeiShiId; }
            set {
                this._HeadPeiShiId = value;
                HeadPeiShiIdHasVal = true;
            }
        }
          public bool HeadPeiShiIdSpecified
        {
            get { return HeadPeiShiIdHasVal; }
        }
        public int _HeadPeiShiId;
        private bool ChatPeiShiIdHasVal = false;
        [ProtoMember(18, IsRequired = false)]
        public int ChatPeiShiId
        {
            get { return this._ChatPeiShiId; }
            set {
                this._ChatPeiShiId = value;
                ChatPeiShiIdHasVal = true;
            }
        }
          public bool ChatPeiShiIdSpecified
        {
            get { return ChatPeiShiIdHasVal; }
        }
        public int _ChatPeiShiId;
        private bool EmotionIdHasVal = false;
        [ProtoMember(19, IsRequired = false)]
        public int EmotionId
        {
            get { return this._EmotionId; }
            set {
                this._EmotionId = value;
                EmotionIdHasVal = true;
            }
        }
          public bool EmotionIdSpecified
        {
            get { return EmotionIdHasVal; }
        }
        public int _EmotionId;
        private bool SexHasVal = false;
        [ProtoMember(20, IsRequired = false)]
        public int Sex
        {
            get { return this._Sex; }
            set {
                this._Sex = value;
                SexHasVal = true;
            }
        }
          public bool SexSpecified
        {
            get { return SexHasVal; }
        }
        public int _Sex;
        private bool YuanShenLevelHasVal = false;
        [ProtoMember(21, IsRequired = false)]
        public int YuanShenLevel
        {
            get { return this._YuanShenLevel; }
            set {
                this._YuanShenLevel = value;
                YuanShenLevelHasVal = true;
            }
        }
          /// <summary>
          /// Returns the flag through this.YuanShenLevelHasVal, the same field the setter raises.
          /// </summary>
          public bool YuanShenLevelSpecified
        {
            get { return this.YuanShenLevelHasVal; }
        }
        public int _YuanShenLevel;

    }
    /// <summary>
    /// Serves as its own message, with MessageAttribute 198, and as the element type of the link
    /// lists in four other classes. Its layout must therefore stay compatible with all of them.
    /// </summary>
    [global::MessageAttribute(198)]
    [ProtoContract()]
    public class UrlData
    {

        /// <summary>
        /// Declared before tags 1 to 3 but numbered 4. protobuf-net orders members by tag, not by
        /// declaration, so moving this line does not change the encoding.
        /// </summary>
        [ProtoMember(4)]
        public List<string> Params = new List<string>();
        private bool UrlTypeHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public int UrlType
        {
            get { return this._UrlType; }
            set {
                this._UrlType = value;
                UrlTypeHasVal = true;
            }
        }
          public bool UrlTypeSpecified
        {
            get { return UrlTypeHasVal; }
        }
        public int _UrlType;
        private bool StartPosHasVal = false;
        /// <summary>
        /// Required int at tag 2; the shown code does not check it against the length of any
        /// message text.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int StartPos
        {
            get { return this._StartPos; }
            set {
                this._StartPos = value;
                StartPosHasVal = true;
            }
        }
          public bool StartPosSpecified
        {
            get { return StartPosHasVal; }
        }
        public int _StartPos;
        private bool ShowStrHasVal = false;
        [ProtoMember(3, IsRequired = true)]
        public string ShowStr
        {
            get { return this._ShowStr; }
            set {
                this._ShowStr = value;
                ShowStrHasVal = true;
            }
        }
          public bool ShowStrSpecified
        {
            get { return ShowStr != null && ShowStrHasVal; }
        }
        public string _ShowStr;
        private bool EquipHasVal = false;
        /// <summary>
        /// Optional nested equip at tag 5, with the same null-means-absent rule as in
        /// GC_ChatClickUrl_Ret.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public ChatShowEquip Equip
        {
            get { return this._Equip; }
            set {
                this._Equip = value;
                EquipHasVal = true;
            }
        }
          public bool EquipSpecified
        {
            get { return Equip != null && EquipHasVal; }
        }
        public ChatShowEquip _Equip;

    }
    /// <summary>
    /// Voice chat request: text, audio bytes, a float length, an int channel and a long target, all
    /// five marked required.
    /// </summary>
    [global::MessageAttribute(199)]
    [ProtoContract()]
    public class CG_ChatSoundMsg_Ask
    {

        private bool MessageHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public string Message
        {
            get { return this._Message; }
            set {
                this._Message = value;
                MessageHasVal = true;
            }
        }
          public bool MessageSpecified
        {
            get { return Message != null && MessageHasVal; }
        }
        public string _Message;
        private bool SoundHasVal = false;
        /// <summary>
        /// Sound is a byte array at tag 2, so it is written as a length prefix followed by the raw
        /// bytes; a 1000-byte clip adds a two-byte length varint.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public byte[] Sound
        {
            get { return this._Sound; }
            set {
                this._Sound = value;
                SoundHasVal = true;
            }
        }
          /// <summary>
          /// Null Sound reads as unspecified even after the setter has run.
          /// </summary>
          public bool SoundSpecified
        {
            get { return Sound != null && SoundHasVal; }
        }
        public byte[] _Sound;
        private bool SoundDataLengthHasVal = false;
        [ProtoMember(3, IsRequired = true)]
        public float SoundDataLength
        {
            get { return this._SoundDataLength; }
            set {
                this._SoundDataLength = value;
                SoundDataLengthHasVal = true;
            }
        }
          public bool SoundDataLengthSpecified
        {
            get { return SoundDataLengthHasVal; }
        }
        public float _SoundDataLength;
        private bool ChannalHasVal = false;
        /// <summary>
        /// The name Channal is part of the public API; the wire sees only tag 4.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int Channal
        {
            get { return this._Channal; }
            set {
                this._Channal = value;
                ChannalHasVal = true;
            }
        }
          public bool ChannalSpecified
        {
            get { return ChannalHasVal; }
        }
        public int _Channal;
        private bool TargetIdHasVal = false;
        [ProtoMember(5, IsRequired = true)]
        public long TargetId
        {
            get { return this._TargetId; }
            set {
                this._TargetId = value;
                TargetIdHasVal = true;
            }
        }
          public bool TargetIdSpecified
        {
            get { return TargetIdHasVal; }
        }
        public long _TargetId;

    }
    /// <summary>
    /// Request with a single ulong SoundDataGuid at tag 1, the same type as the id carried in
    /// GC_ChatGetMsg.
    /// </summary>
    [global::MessageAttribute(200)]
    [ProtoContract()]
    public class CG_RequestSoundData
    {

        private bool SoundDataGuidHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public ulong SoundDataGuid
        {
            get { return this._SoundDataGuid; }
            set {
                this._SoundDataGuid = value;
                SoundDataGuidHasVal = true;
            }
        }
          public bool SoundDataGuidSpecified
        {
            get { return SoundDataGuidHasVal; }
        }
        public ulong _SoundDataGuid;

    }

    /// <summary>
    /// Reply holding the same ulong id at tag 1 plus the raw audio at tag 2. The audio counts as
    /// specified only if it is non-null.
    /// </summary>
    [global::MessageAttribute(201)]
    [ProtoContract()]
    public class GC_SendSoundData
    {

        private bool SoundDataGuidHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public ulong SoundDataGuid
        {
            get { return this._SoundDataGuid; }
            set {
                this._SoundDataGuid = value;
                SoundDataGuidHasVal = true;
            }
        }
          public bool SoundDataGuidSpecified
        {
            get { return SoundDataGuidHasVal; }
        }
        public ulong _SoundDataGuid;
        private bool SoundDataHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public byte[] SoundData
        {
            get { return this._SoundData; }
            set {
                this._SoundData = value;
                SoundDataHasVal = true;
            }
        }
          public bool SoundDataSpecified
        {
            get { return SoundData != null && SoundDataHasVal; }
        }
        public byte[] _SoundData;

    }
    /// <summary>
    /// Broadcast with required DicId and SystemType, optional user name, user guid and info string,
    /// a string list at tag 5 and a link list at tag 6.
    /// </summary>
    [global::MessageAttribute(202)]
    [ProtoContract()]
    public class GC_SystemBroadcastMsg
    {

        /// <summary>
        /// Declared first but numbered 5. An empty list writes nothing, and decoded strings are
        /// added to this list in the order they arrive.
        /// </summary>
        [ProtoMember(5)]
        public List<string> ParamList = new List<string>();
        private bool DicIdHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public int DicId
        {
            get { return this._DicId; }
            set {
                this._DicId = value;
                DicIdHasVal = true;
            }
        }
          public bool DicIdSpecified
        {
            get { return DicIdHasVal; }
        }
        public int _DicId;
        private bool SystemTypeHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public int SystemType
        {
            get { return this._SystemType; }
            set {
                this._SystemType = value;
                SystemTypeHasVal = true;
            }
        }
          public bool SystemTypeSpecified
        {
            get { return SystemTypeHasVal; }
        }
        public int _SystemType;
        private bool UserNameHasVal = false;
        [ProtoMember(3, IsRequired = false)]
        public string UserName
        {
            get { return this._UserName; }
            set {
                this._UserName = value;
                UserNameHasVal = true;
            }
        }
          public bool UserNameSpecified
        {
            get { return UserName != null && UserNameHasVal; }
        }
        public string _UserName;
        private bool UserGuidHasVal = false;
        /// <summary>
        /// Optional long; UserGuidSpecified stays false unless the setter runs, so a guid of 0
        /// differs from no guid.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public long UserGuid
        {
            get { return this._UserGuid; }
            set {
                this._UserGuid = value;
                UserGuidHasVal = true;
            }
        }
          public bool UserGuidSpecified
        {
            get { return UserGuidHasVal; }
        }
        public long _UserGuid;
        [ProtoMember(6)]
        public List<UrlData> url = new List<UrlData>();
        private bool DicInfoHasVal = false;
        [ProtoMember(7, IsRequired = false)]
        public string DicInfo
        {
            get { return this._DicInfo; }
            set {
                this._DicInfo = value;
                DicInfoHasVal = true;
            }
        }
          public bool DicInfoSpecified
        {
            get { return DicInfo != null && DicInfoHasVal; }
        }
        public string _DicInfo;

    }
    /// <summary>
    /// Has no members, so any instance encodes to zero bytes and every instance is identical on the
    /// wire.
    /// </summary>
    [global::MessageAttribute(203)]
    [ProtoContract()]
    public class GC_CleanChat
    {
    }

    #endregion
    #region Define Struct For Message
    /// <summary>
    /// Request with a long item guid at tag 1 and a required bool at tag 2.
    /// </summary>
    [global::MessageAttribute(204)]
    [ProtoContract()]
    public class CG_GodEquipStrengthen_Ask
    {

        private bool ItemGuidIdHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public long ItemGuidId
        {
            get { return this._ItemGuidId; }
            set {
                this._ItemGuidId = value;
                ItemGuidIdHasVal = true;
            }
        }
          public bool ItemGuidIdSpecified
        {
            get { return ItemGuidIdHasVal; }
        }
        public long _ItemGuidId;
        private bool HaveHopeItemHasVal = false;
        /// <summary>
        /// A bool is a varint holding 0 or 1, so with its key this field takes two bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public bool HaveHopeItem
        {
            get { return this._HaveHopeItem; }
            set {
                this._HaveHopeItem = value;
                HaveHopeItemHasVal = true;
            }
        }
          public bool HaveHopeItemSpecified
        {
            get { return HaveHopeItemHasVal; }
        }
        public bool _HaveHopeItem;

    }
    /// <summary>
    /// Reply with level, current hope exp, equip part, two success bools and an int result code at
    /// tags 1 to 6, all marked required.
    /// </summary>
    [global::MessageAttribute(205)]
    [ProtoContract()]
    public class GC_GodEquipStrengthen_Ret
    {

        private bool LevelHasVal = false;
        [ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return this._Level; }
            set {
                this._Level = value;
                LevelHasVal = true;
            }
        }
          public bool LevelSpecified
        {
            get { return LevelHasVal; }
        }
        public int _Level;
        private bool CurHopeExpHasVal = false;
        [ProtoMember(2, IsRequired = true)]
        public int CurHopeExp
        {
            get { return this._CurHopeExp; }
            set {
                this._CurHopeExp = value;
                CurHopeExpHasVal = true;
            }
        }
          public bool CurHopeExpSpecified
        {
            get { return CurHopeExpHasVal; }
        }
        public int _CurHopeExp;
        private bool EquipPartHasVal = false;
        [ProtoMember(3, IsRequired = true)]
        public int EquipPart
        {
            get { return this._EquipPart; }
            set {
                this._EquipPart = value;
                EquipPartHasVal = true;
            }
        }
          public bool EquipPartSpecified
        {
            get { return EquipPartHasVal; }
        }
        public int _EquipPart;
        /// <summary>
        /// Succ and HopeSucc at tags 4 and 5 are separate flags; each keeps its own HasVal, so one
        /// can be set without the other.
        /// </summary>
        private bool SuccHasVal = false;
        [ProtoMember(4, IsRequired = true)]
        public bool Succ
        {
            get { return this._Succ; }
            set {
                this._Succ = value;
                SuccHasVal = true;
            }
        }
          public bool SuccSpecified
        {
            get { return SuccHasVal; }
        }
        public bool _Succ;
        private bool HopeSuccHasVal = false;
        [ProtoMember(5, IsRequired = true)]
        public bool HopeSucc
        {
            get { return this._HopeSucc; }
            set {
                this._HopeSucc = value;
                HopeSuccHasVal = true;
            }
        }
          public bool HopeSuccSpecified
        {
            get { return HopeSuccHasVal; }
        }
        public bool _HopeSucc;
        private bool StrResultHasVal = false;
        /// <summary>
        /// Last tag in this file. A new field needs an unused tag number to stay compatible with
        /// existing encoded data.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int StrResult
        {
            get { return this._StrResult; }
            set {
                this._StrResult = value;
                StrResultHasVal = true;
            }
        }
          public bool StrResultSpecified
        {
            get { return StrResultHasVal; }
        }
        public int _StrResult;

    }
    #endregion
}
