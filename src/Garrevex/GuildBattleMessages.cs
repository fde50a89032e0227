/*
 * Defines protobuf-net message contracts for guild battle and related requests and replies, each
 * class marked with a ushort number under the Message attribute, running 547 through 570 in
 * declaration order. Every scalar member follows one pattern: a private HasValue flag, a public
 * backing field, a property whose setter stores the value and raises the flag, and a Specified
 * property that reports the flag. The ProtoMember tag on each property fixes its place on the
 * wire; its position in the class does not. Collections are lists created at construction. A fresh
 * instance therefore holds empty lists, zero or null scalars, and every flag false.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Carries one int, Open, under tag 1; the class holds no logic beyond recording whether Open
    /// was ever assigned.
    /// </summary>
    [Message((ushort)547)]
    [ProtoContract()]
    public class CG_RequestTemporaryIncantation_Ask
    {
        /// <summary>
        /// Starts false and turns true only through the Open setter; nothing in the class clears it
        /// again, so once set it stays set for the object's life.
        /// </summary>
        private bool _OpenHasValue;
        /// <summary>
        /// Public, so code can write it directly; doing so changes the value but leaves
        /// _OpenHasValue false, which keeps OpenSpecified false.
        /// </summary>
        public int _Open;

        /// <summary>
        /// IsRequired = true marks tag 1 as required to protobuf-net; because the attribute sits on
        /// the property, the library reads and writes the value through this getter and setter, so
        /// decoding tag 1 also raises the flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Open
        {
            get { return _Open; }
            // Assigning 0, or the same value twice, still raises the flag: the flag records that a
            // set happened, not that the value differs from the default.
            set { _Open = value; _OpenHasValue = true; }
        }
        /// <summary>
        /// The result comes from the flag alone, so an Open of 0 that was set through the property
        /// reports true, while a fresh instance reports false.
        /// </summary>
        public bool OpenSpecified { get { var temp = this.Open; return _OpenHasValue; } }
    }
    /// <summary>
    /// Pairs a required int Result at tag 1 with a repeated list at tag 2; the list is declared
    /// first, but the tag numbers set the wire layout, not declaration order.
    /// </summary>
    [Message((ushort)548)]
    [ProtoContract()]
    public class GC_OpenTemporaryIncantationUI_Ret
    {
        /// <summary>
        /// Created at construction so callers can Add without a null check; an empty list
        /// contributes no entries to the encoded message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATROOpenTemporaryIncantationUI> TemporaryIncantationUnit = new List<WELTATROOpenTemporaryIncantationUI>();

        private bool _ResultHasValue;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; _ResultHasValue = true; }
        }
        /// <summary>
        /// Same flag-only rule as the other Specified members: a Result of 0 set through the
        /// property reports true, while a fresh instance reports false.
        /// </summary>
        public bool ResultSpecified { get { var temp = this.Result; return _ResultHasValue; } }
    }
    /// <summary>
    /// Holds four required members at tags 1 through 4: a long, two ints and a string. Each has its
    /// own flag, so a sender can set any subset and the Specified properties report exactly which
    /// ones were assigned.
    /// </summary>
    [Message((ushort)549)]
    [ProtoContract()]
    public class CG_TemporaryIncantationDonation
    {
        private bool _RequestPlayerIdHasValue;
        /// <summary>
        /// long rather than int, so values beyond the 32-bit range fit here; the other numeric
        /// members of this class are int.
        /// </summary>
        public long _RequestPlayerId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long RequestPlayerId
        {
            get { return _RequestPlayerId; }
            set { _RequestPlayerId = value; _RequestPlayerIdHasValue = true; }
        }
        public bool RequestPlayerIdSpecified { get { var temp = this.RequestPlayerId; return _RequestPlayerIdHasValue; } }
        private bool _DonateTypeHasValue;
        public int _DonateType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int DonateType
        {
            get { return _DonateType; }
            set { _DonateType = value; _DonateTypeHasValue = true; }
        }
        public bool DonateTypeSpecified { get { var temp = this.DonateType; return _DonateTypeHasValue; } }
        private bool _RequestItemIdHasValue;
        public int _RequestItemId;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RequestItemId
        {
            get { return _RequestItemId; }
            set { _RequestItemId = value; _RequestItemIdHasValue = true; }
        }
        public bool RequestItemIdSpecified { get { var temp = this.RequestItemId; return _RequestItemIdHasValue; } }
        private bool _RequestPlayerNameHasValue;
        /// <summary>
        /// Can hold null; a null assignment through the property still raises
        /// _RequestPlayerNameHasValue.
        /// </summary>
        public string _RequestPlayerName;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string RequestPlayerName
        {
            get { return _RequestPlayerName; }
            set { _RequestPlayerName = value; _RequestPlayerNameHasValue = true; }
        }
        /// <summary>
        /// Unlike the numeric members, this one also checks for null: setting RequestPlayerName to
        /// null raises the flag but still leaves this false, while any non-null string set through
        /// the property makes it true.
        /// </summary>
        public bool RequestPlayerNameSpecified { get { var temp = this.RequestPlayerName;return temp != null && _RequestPlayerNameHasValue; } }
    }
    /// <summary>
    /// Shares its first two tags with the message numbered 548, a required Result at 1 and a list
    /// of the same element type at 2, and adds two required ints at tags 3 and 4.
    /// </summary>
    [Message((ushort)550)]
    [ProtoContract()]
    public class GC_TemporaryIncantationDonation_Ret
    {
        /// <summary>
        /// Created empty at construction; protobuf-net by default appends decoded entries to an
        /// existing list, so decoding a second message into the same instance would keep the first
        /// message's entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATROOpenTemporaryIncantationUI> TemporaryIncantationUnit = new List<WELTATROOpenTemporaryIncantationUI>();

        private bool _ResultHasValue;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; _ResultHasValue = true; }
        }
        public bool ResultSpecified { get { var temp = this.Result; return _ResultHasValue; } }
        private bool _GetExpNumHasValue;
        public int _GetExpNum;

        /// <summary>
        /// Tag 3 follows the list's tag 2, so tags 1 to 4 are all in use and a new member needs tag
        /// 5 or above to avoid a clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GetExpNum
        {
            get { return _GetExpNum; }
            set { _GetExpNum = value; _GetExpNumHasValue = true; }
        }
        public bool GetExpNumSpecified { get { var temp = this.GetExpNum; return _GetExpNumHasValue; } }
        private bool _GetVitalityNumHasValue;
        public int _GetVitalityNum;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GetVitalityNum
        {
            get { return _GetVitalityNum; }
            set { _GetVitalityNum = value; _GetVitalityNumHasValue = true; }
        }
        public bool GetVitalityNumSpecified { get { var temp = this.GetVitalityNum; return _GetVitalityNumHasValue; } }
    }
    /// <summary>
    /// The only member is a repeated int list at tag 1, with no flag or Specified property;
    /// presence shows only through the list's count, so an empty list and an untouched instance
    /// look the same.
    /// </summary>
    [Message((ushort)551)]
    [ProtoContract()]
    public class CG_TemporaryIncantation_Ask
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> ItemId = new List<int>();
    }
    [Message((ushort)552)]
    [ProtoContract()]
    public class GC_TemporaryIncantation_Ret
    {
        /// <summary>
        /// Carries just a required Result at tag 1, tracked by the same flag pattern as the other
        /// Result members.
        /// </summary>
        private bool _ResultHasValue;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; _ResultHasValue = true; }
        }
        public bool ResultSpecified { get { var temp = this.Result; return _ResultHasValue; } }
    }
    //乐团记录
    [Message((ushort)553)]
    [ProtoContract()]
    public class CG_OpenTemporaryIncantationrecord
    {
        /// <summary>
        /// Same single-member layout as the message numbered 547: a required int Open at tag 1 with
        /// its own flag.
        /// </summary>
        private bool _OpenHasValue;
        public int _Open;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Open
        {
            get { return _Open; }
            set { _Open = value; _OpenHasValue = true; }
        }
        public bool OpenSpecified { get { var temp = this.Open; return _OpenHasValue; } }
    }
    [Message((ushort)554)]
    [ProtoContract()]
    public class GC_OpenTemporaryIncantationrecord_Ret
    {
        /// <summary>
        /// Repeated list at tag 2 whose elements are WELTATROGuildMember; Result stays at tag 1
        /// below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATROGuildMember> GuildMemberList = new List<WELTATROGuildMember>();

        private bool _ResultHasValue;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; _ResultHasValue = true; }
        }
        public bool ResultSpecified { get { var temp = this.Result; return _ResultHasValue; } }
    }

    //自动战斗
    [Message((ushort)555)]
    [ProtoContract()]
    public class GC_TellAutoCombat
    {
        /// <summary>
        /// Bool members follow the same pattern: a fresh instance has IsAuto false and
        /// IsAutoSpecified false, and setting false explicitly makes IsAutoSpecified true, which is
        /// the only way to tell an explicit false from an unset one.
        /// </summary>
        private bool _IsAutoHasValue;
        public bool _IsAuto;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsAuto
        {
            get { return _IsAuto; }
            set { _IsAuto = value; _IsAutoHasValue = true; }
        }
        public bool IsAutoSpecified { get { var temp = this.IsAuto; return _IsAutoHasValue; } }
    }

    //公会战积分变化
    [Message((ushort)556)]
    [ProtoContract()]
    public class GC_GuildBattlePoint
    {
        /// <summary>
        /// Every scalar in this class is IsRequired = false, so a message may carry any subset, and
        /// the Specified properties tell assigned fields from defaults. The repeated list takes tag
        /// 8, between the scalars at 1 to 7 and 9 to 12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public List<int> GroupList = new List<int>();

        /// <summary>
        /// Red and blue members come in pairs with matching types: ints at tags 1 and 2, longs at 4
        /// and 5, ints at 6 and 7 and again at 9 and 10.
        /// </summary>
        private bool _RedPointHasValue;
        public int _RedPoint;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RedPoint
        {
            get { return _RedPoint; }
            set { _RedPoint = value; _RedPointHasValue = true; }
        }
        public bool RedPointSpecified { get { var temp = this.RedPoint; return _RedPointHasValue; } }
        private bool _BluePointHasValue;
        public int _BluePoint;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int BluePoint
        {
            get { return _BluePoint; }
            set { _BluePoint = value; _BluePointHasValue = true; }
        }
        public bool BluePointSpecified { get { var temp = this.BluePoint; return _BluePointHasValue; } }
        private bool _MaxPointHasValue;
        public int _MaxPoint;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int MaxPoint
        {
            get { return _MaxPoint; }
            set { _MaxPoint = value; _MaxPointHasValue = true; }
        }
        public bool MaxPointSpecified { get { var temp = this.MaxPoint; return _MaxPointHasValue; } }
        private bool _RedGuildHasValue;
        public long _RedGuild;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long RedGuild
        {
            get { return _RedGuild; }
            set { _RedGuild = value; _RedGuildHasValue = true; }
        }
        public bool RedGuildSpecified { get { var temp = this.RedGuild; return _RedGuildHasValue; } }
        private bool _BlueGuildHasValue;
        public long _BlueGuild;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public long BlueGuild
        {
            get { return _BlueGuild; }
            set { _BlueGuild = value; _BlueGuildHasValue = true; }
        }
        public bool BlueGuildSpecified { get { var temp = this.BlueGuild; return _BlueGuildHasValue; } }
        private bool _RedCountHasValue;
        public int _RedCount;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int RedCount
        {
            get { return _RedCount; }
            set { _RedCount = value; _RedCountHasValue = true; }
        }
        public bool RedCountSpecified { get { var temp = this.RedCount; return _RedCountHasValue; } }
        private bool _BlueCountHasValue;
        public int _BlueCount;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int BlueCount
        {
            get { return _BlueCount; }
            set { _BlueCount = value; _BlueCountHasValue = true; }
        }
        public bool BlueCountSpecified { get { var temp = this.BlueCount; return _BlueCountHasValue; } }
        private bool _RedBaseHpHasValue;
        public int _RedBaseHp;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int RedBaseHp
        {
            get { return _RedBaseHp; }
            set { _RedBaseHp = value; _RedBaseHpHasValue = true; }
        }
        public bool RedBaseHpSpecified { get { var temp = this.RedBaseHp; return _RedBaseHpHasValue; } }
        private bool _BlueBaseHpHasValue;
        public int _BlueBaseHp;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int BlueBaseHp
        {
            get { return _BlueBaseHp; }
            set { _BlueBaseHp = value; _BlueBaseHpHasValue = true; }
        }
        public bool BlueBaseHpSpecified { get { var temp = this.BlueBaseHp; return _BlueBaseHpHasValue; } }
        private bool _IsBeginHasValue;
        public bool _IsBegin;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public bool IsBegin
        {
            get { return _IsBegin; }
            set { _IsBegin = value; _IsBeginHasValue = true; }
        }
        public bool IsBeginSpecified { get { var temp = this.IsBegin; return _IsBeginHasValue; } }
        private bool _EndTimeHasValue;
        /// <summary>
        /// long, so values beyond the 32-bit range fit; tags 1 to 12 are now all taken, with 8 held
        /// by GroupList, so a new member needs tag 13 or above.
        /// </summary>
        public long _EndTime;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; _EndTimeHasValue = true; }
        }
        public bool EndTimeSpecified { get { var temp = this.EndTime; return _EndTimeHasValue; } }
    }

    //公会战旗子变化消息
    [Message((ushort)557)]
    [ProtoContract()]
    public class GC_GuildBattleFlagChange
    {
        /// <summary>
        /// Two required ints at tags 1 and 2; camp is lowercase, and its backing field, flag and
        /// Specified property follow that exact spelling as _camp, _campHasValue and campSpecified.
        /// </summary>
        private bool _IndexHasValue;
        public int _Index;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; _IndexHasValue = true; }
        }
        public bool IndexSpecified { get { var temp = this.Index; return _IndexHasValue; } }
        private bool _campHasValue;
        public int _camp;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int camp
        {
            get { return _camp; }
            set { _camp = value; _campHasValue = true; }
        }
        public bool campSpecified { get { var temp = this.camp; return _campHasValue; } }
    }

    //公会战结束
    [Message((ushort)558)]
    [ProtoContract()]
    public class GC_GuildBattleEnd
    {
        /// <summary>
        /// RankData at tag 2 sits between the required long at tag 1 and the two required ints at
        /// tags 3 and 4; like the other lists it starts empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATRORankUnit> RankData = new List<WELTATRORankUnit>();

        private bool _WinGuildGuidHasValue;
        public long _WinGuildGuid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long WinGuildGuid
        {
            get { return _WinGuildGuid; }
            set { _WinGuildGuid = value; _WinGuildGuidHasValue = true; }
        }
        public bool WinGuildGuidSpecified { get { var temp = this.WinGuildGuid; return _WinGuildGuidHasValue; } }
        private bool _WinGuildMoneyHasValue;
        public int _WinGuildMoney;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WinGuildMoney
        {
            get { return _WinGuildMoney; }
            set { _WinGuildMoney = value; _WinGuildMoneyHasValue = true; }
        }
        public bool WinGuildMoneySpecified { get { var temp = this.WinGuildMoney; return _WinGuildMoneyHasValue; } }
        private bool _LoseGuildMoneyHasValue;
        public int _LoseGuildMoney;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int LoseGuildMoney
        {
            get { return _LoseGuildMoney; }
            set { _LoseGuildMoney = value; _LoseGuildMoneyHasValue = true; }
        }
        public bool LoseGuildMoneySpecified { get { var temp = this.LoseGuildMoney; return _LoseGuildMoneyHasValue; } }
    }

    //请求公会积分
    [Message((ushort)559)]
    [ProtoContract()]
    public class CG_RequestGuildBattleInfo
    {
    }

    //公会战请求公会信息返回
    [Message((ushort)560)]
    [ProtoContract()]
    public class GC_GuildBattleInfo
    {
        /// <summary>
        /// Three repeated members at tags 2, 3 and 4 plus a required int State at tag 1. Nothing in
        /// the class ties the lengths of GuildList and GuildName together, so any pairing between
        /// them rests on the code that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<long> GuildList = new List<long>();

        [global::ProtoBuf.ProtoMember(3)]
        public List<string> GuildName = new List<string>();

        [global::ProtoBuf.ProtoMember(4)]
        public List<WELTATROGuildBattleRound> RoundList = new List<WELTATROGuildBattleRound>();

        private bool _StateHasValue;
        public int _State;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int State
        {
            get { return _State; }
            set { _State = value; _StateHasValue = true; }
        }
        public bool StateSpecified { get { var temp = this.State; return _StateHasValue; } }
    }

    //公会战准备请求进入0
    [Message((ushort)561)]
    [ProtoContract()]
    public class CG_RequestEnterGuildBattleScene
    {
    }

    //分配道具奖励
    [Message((ushort)562)]
    [ProtoContract()]
    public class CG_AssignGuildBattleReward
    {
        /// <summary>
        /// Both members are required longs at tags 1 and 2, each with its own flag, so either can
        /// be assigned independently before sending.
        /// </summary>
        private bool _ItemIdHasValue;
        public long _ItemId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; _ItemIdHasValue = true; }
        }
        public bool ItemIdSpecified { get { var temp = this.ItemId; return _ItemIdHasValue; } }
        private bool _CharGuidHasValue;
        public long _CharGuid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; _CharGuidHasValue = true; }
        }
        public bool CharGuidSpecified { get { var temp = this.CharGuid; return _CharGuidHasValue; } }
    }

    /// <summary>
    /// Reply with a required int Result, int ItemId and string Name at tags 1 to 3; NameSpecified
    /// applies the same null check as the string member of the donation message.
    /// </summary>
    [Message((ushort)563)]
    [ProtoContract()]
    public class GC_AssignGuildBattleReward_Ret
    {
        private bool _ResultHasValue;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; _ResultHasValue = true; }
        }
        public bool ResultSpecified { get { var temp = this.Result; return _ResultHasValue; } }
        private bool _ItemIdHasValue;
        public int _ItemId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; _ItemIdHasValue = true; }
        }
        public bool ItemIdSpecified { get { var temp = this.ItemId; return _ItemIdHasValue; } }
        private bool _NameHasValue;
        public string _Name;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }
        public bool NameSpecified { get { var temp = this.Name;return temp != null && _NameHasValue; } }
    }

    //开启跨服宝箱
    [Message((ushort)564)]
    [ProtoContract()]
    public class CG_OpenServerBox
    {
        /// <summary>
        /// Mixes a required member at tag 1 with an optional one at tag 2; TragetId keeps that
        /// spelling in its property, field, flag and Specified names.
        /// </summary>
        private bool _OpenServerBoxHasValue;
        public int _OpenServerBox;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OpenServerBox
        {
            get { return _OpenServerBox; }
            set { _OpenServerBox = value; _OpenServerBoxHasValue = true; }
        }
        public bool OpenServerBoxSpecified { get { var temp = this.OpenServerBox; return _OpenServerBoxHasValue; } }
        private bool _TragetIdHasValue;
        public int _TragetId;

        /// <summary>
        /// IsRequired = false, so a message may omit tag 2; after decoding such a message,
        /// TragetIdSpecified stays false and TragetId reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int TragetId
        {
            get { return _TragetId; }
            set { _TragetId = value; _TragetIdHasValue = true; }
        }
        public bool TragetIdSpecified { get { var temp = this.TragetId; return _TragetIdHasValue; } }
    }

    /// <summary>
    /// Only Result at tag 1 is required; the three ints at tags 2 to 4 are optional, and each
    /// reports presence through its own Specified property.
    /// </summary>
    [Message((ushort)565)]
    [ProtoContract()]
    public class GC_OpenServerBox_Ret
    {
        private bool _ResultHasValue;
        public int _Result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; _ResultHasValue = true; }
        }
        public bool ResultSpecified { get { var temp = this.Result; return _ResultHasValue; } }
        private bool _nTypeHasValue;
        public int _nType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; _nTypeHasValue = true; }
        }
        public bool nTypeSpecified { get { var temp = this.nType; return _nTypeHasValue; } }
        private bool _TragetIdHasValue;
        public int _TragetId;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int TragetId
        {
            get { return _TragetId; }
            set { _TragetId = value; _TragetIdHasValue = true; }
        }
        public bool TragetIdSpecified { get { var temp = this.TragetId; return _TragetIdHasValue; } }
        private bool _nSeatHasValue;
        public int _nSeat;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int nSeat
        {
            get { return _nSeat; }
            set { _nSeat = value; _nSeatHasValue = true; }
        }
        public bool nSeatSpecified { get { var temp = this.nSeat; return _nSeatHasValue; } }
    }

    //自动寻路
    [Message((ushort)566)]
    [ProtoContract()]
    public class GC_TellAutoSearch
    {
        /// <summary>
        /// All five members are required; SceneId, SearchObjType and ServerId are int, while Posx
        /// and Posz are float.
        /// </summary>
        private bool _SceneIdHasValue;
        public int _SceneId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; _SceneIdHasValue = true; }
        }
        public bool SceneIdSpecified { get { var temp = this.SceneId; return _SceneIdHasValue; } }
        private bool _PosxHasValue;
        /// <summary>
        /// float, which protobuf-net encodes by default as a fixed 32-bit value rather than a
        /// varint.
        /// </summary>
        public float _Posx;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float Posx
        {
            get { return _Posx; }
            set { _Posx = value; _PosxHasValue = true; }
        }
        public bool PosxSpecified { get { var temp = this.Posx; return _PosxHasValue; } }
        private bool _PoszHasValue;
        public float _Posz;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float Posz
        {
            get { return _Posz; }
            set { _Posz = value; _PoszHasValue = true; }
        }
        public bool PoszSpecified { get { var temp = this.Posz; return _PoszHasValue; } }
        private bool _SearchObjTypeHasValue;
        public int _SearchObjType;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int SearchObjType
        {
            get { return _SearchObjType; }
            set { _SearchObjType = value; _SearchObjTypeHasValue = true; }
        }
        public bool SearchObjTypeSpecified { get { var temp = this.SearchObjType; return _SearchObjTypeHasValue; } }
        private bool _ServerIdHasValue;
        public int _ServerId;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ServerId
        {
            get { return _ServerId; }
            set { _ServerId = value; _ServerIdHasValue = true; }
        }
        public bool ServerIdSpecified { get { var temp = this.ServerId; return _ServerIdHasValue; } }
    }

    //通知客户端转换场景时的占卜状态
    [Message((ushort)567)]
    [ProtoContract()]
    public class GC_ReLiveByChangeScene
    {
        /// <summary>
        /// Single optional bool at tag 1; an explicit false and an absent field both read as false
        /// through IsReLive, and only IsReLiveSpecified separates them.
        /// </summary>
        private bool _IsReLiveHasValue;
        public bool _IsReLive;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public bool IsReLive
        {
            get { return _IsReLive; }
            set { _IsReLive = value; _IsReLiveHasValue = true; }
        }
        public bool IsReLiveSpecified { get { var temp = this.IsReLive; return _IsReLiveHasValue; } }
    }

    //公会战结算结果
    [Message((ushort)568)]
    [ProtoContract()]
    public class GC_GuildDefenceBattleEnd
    {
        /// <summary>
        /// Two repeated int lists at tags 5 and 6 sit alongside required scalars at tags 1 to 4 and
        /// optional longs at 7 and 8; the class does not keep ItemId and ItemCount the same length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public List<int> ItemId = new List<int>();

        [global::ProtoBuf.ProtoMember(6)]
        public List<int> ItemCount = new List<int>();

        private bool _PointHasValue;
        public int _Point;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; _PointHasValue = true; }
        }
        public bool PointSpecified { get { var temp = this.Point; return _PointHasValue; } }
        private bool _AddExpHasValue;
        /// <summary>
        /// long for this and the other experience amounts, while Point and KillCount are int.
        /// </summary>
        public long _AddExp;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long AddExp
        {
            get { return _AddExp; }
            set { _AddExp = value; _AddExpHasValue = true; }
        }
        public bool AddExpSpecified { get { var temp = this.AddExp; return _AddExpHasValue; } }
        private bool _RewardExpHasValue;
        public long _RewardExp;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long RewardExp
        {
            get { return _RewardExp; }
            set { _RewardExp = value; _RewardExpHasValue = true; }
        }
        public bool RewardExpSpecified { get { var temp = this.RewardExp; return _RewardExpHasValue; } }
        private bool _KillCountHasValue;
        public int _KillCount;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int KillCount
        {
            get { return _KillCount; }
            set { _KillCount = value; _KillCountHasValue = true; }
        }
        public bool KillCountSpecified { get { var temp = this.KillCount; return _KillCountHasValue; } }
        private bool _AddYuanShenExpHasValue;
        public long _AddYuanShenExp;

        /// <summary>
        /// Tags 7 and 8 are optional, unlike the required tags 1 to 4, so a message may leave them
        /// out; a receiver then sees 0 with the matching Specified property false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long AddYuanShenExp
        {
            get { return _AddYuanShenExp; }
            set { _AddYuanShenExp = value; _AddYuanShenExpHasValue = true; }
        }
        public bool AddYuanShenExpSpecified { get { var temp = this.AddYuanShenExp; return _AddYuanShenExpHasValue; } }
        private bool _RewardYuanShenExpHasValue;
        public long _RewardYuanShenExp;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public long RewardYuanShenExp
        {
            get { return _RewardYuanShenExp; }
            set { _RewardYuanShenExp = value; _RewardYuanShenExpHasValue = true; }
        }
        public bool RewardYuanShenExpSpecified { get { var temp = this.RewardYuanShenExp; return _RewardYuanShenExpHasValue; } }
    }

    /// <summary>
    /// Two required ints at tags 1 and 2, each tracked by its own flag.
    /// </summary>
    [Message((ushort)569)]
    [ProtoContract()]
    public class CG_MissionSkip
    {
        private bool _MissionIdHasValue;
        public int _MissionId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; _MissionIdHasValue = true; }
        }
        public bool MissionIdSpecified { get { var temp = this.MissionId; return _MissionIdHasValue; } }
        private bool _IndexHasValue;
        public int _Index;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; _IndexHasValue = true; }
        }
        public bool IndexSpecified { get { var temp = this.Index; return _IndexHasValue; } }
    }

    /// <summary>
    /// A required long at tag 1 and a required bool at tag 2; IsHight keeps that spelling
    /// throughout its field, flag and Specified names.
    /// </summary>
    [Message((ushort)570)]
    [ProtoContract()]
    public class CG_EquipDecompose_Ask
    {
        private bool _EquipGuidHasValue;
        public long _EquipGuid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; _EquipGuidHasValue = true; }
        }
        public bool EquipGuidSpecified { get { var temp = this.EquipGuid; return _EquipGuidHasValue; } }
        private bool _IsHightHasValue;
        public bool _IsHight;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsHight
        {
            get { return _IsHight; }
            set { _IsHight = value; _IsHightHasValue = true; }
        }
        /// <summary>
        /// As with the other bool members, only this property tells a false set through IsHight
        /// apart from a fresh, unset instance.
        /// </summary>
        public bool IsHightSpecified { get { var temp = this.IsHight; return _IsHightHasValue; } }
    }
}
