/*
 * Protobuf contracts for a ranking. ZhongShenDianPlayerData describes one ranked character. Two
 * list messages carry many of them: one holds only the list and an entry count, and the other adds
 * a long Guid and a ServerIp string. The request contract has no fields. Every scalar and string
 * member pairs a public backing field with a private flag raised by the property setter. The
 * Specified property returns that flag, and for string and object members it also requires a
 * non-null value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// Tagged with its own MessageType id, and also used as the element type of the RankList
    /// members below.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.ZHONGSHENDIANPLAYERDATA)]
    public class ZhongShenDianPlayerData
    {
        /// <summary>
        /// Declaration order does not set wire order. Members are numbered 1 to 21, with RankData
        /// at 13, AvatarColors at 16 and AvatarData at 17 declared out of sequence. Peers must
        /// agree on these numbers, not on placement in the class.
        /// </summary>
        private bool CharGuidHasVal;
        public long _CharGuid;

        [ProtoMember(1, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }

        public bool CharGuidSpecified
        {
            get { return CharGuidHasVal; }
        }

        /// <summary>
        /// CharNameSpecified needs both the flag and a non-null name. Assigning null through
        /// CharName raises the flag, yet the name still reads as unspecified.
        /// </summary>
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
            get { return CharName != null && CharNameHasVal; }
        }

        private bool MenPaiHasVal;
        public int _MenPai;

        [ProtoMember(3, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal = true; }
        }

        public bool MenPaiSpecified
        {
            get { return MenPaiHasVal; }
        }

        /// <summary>
        /// Rank and LadderRank are separate ints at tags 4 and 7, each with its own flag, so
        /// setting one leaves the other unspecified.
        /// </summary>
        private bool RankHasVal;
        public int _Rank;

        [ProtoMember(4, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; RankHasVal = true; }
        }

        public bool RankSpecified
        {
            get { return RankHasVal; }
        }

        /// <summary>
        /// Tag 13, though declared between tags 4 and 5. It starts as an empty list and has no
        /// Specified flag, so an empty list is its only form of absence.
        /// </summary>
        [ProtoMember(13)]
        public List<WELTATROShenDianRankData> RankData = new List<WELTATROShenDianRankData>();

        private bool ShenDianPointHasVal;
        public int _ShenDianPoint;

        [ProtoMember(5, IsRequired = true)]
        public int ShenDianPoint
        {
            get { return _ShenDianPoint; }
            set { _ShenDianPoint = value; ShenDianPointHasVal = true; }
        }

        public bool ShenDianPointSpecified
        {
            get { return ShenDianPointHasVal; }
        }

        private bool LadderScoreHasVal;
        public int _LadderScore;

        [ProtoMember(6, IsRequired = true)]
        public int LadderScore
        {
            get { return _LadderScore; }
            set { _LadderScore = value; LadderScoreHasVal = true; }
        }

        public bool LadderScoreSpecified
        {
            get { return LadderScoreHasVal; }
        }

        private bool LadderRankHasVal;
        public int _LadderRank;

        [ProtoMember(7, IsRequired = true)]
        public int LadderRank
        {
            get { return _LadderRank; }
            set { _LadderRank = value; LadderRankHasVal = true; }
        }

        public bool LadderRankSpecified
        {
            get { return LadderRankHasVal; }
        }

        /// <summary>
        /// CombatValue is a long, so unlike the int members it can hold values above int.MaxValue,
        /// for example 3000000000.
        /// </summary>
        private bool CombatValueHasVal;
        public long _CombatValue;

        [ProtoMember(8, IsRequired = true)]
        public long CombatValue
        {
            get { return _CombatValue; }
            set { _CombatValue = value; CombatValueHasVal = true; }
        }

        public bool CombatValueSpecified
        {
            get { return CombatValueHasVal; }
        }

        /// <summary>
        /// ServerName follows the same null-checking Specified rule as CharName.
        /// </summary>
        private bool ServerNameHasVal;
        public string _ServerName;

        [ProtoMember(9, IsRequired = true)]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }

        public bool ServerNameSpecified
        {
            get { return ServerName != null && ServerNameHasVal; }
        }

        private bool VipLevelHasVal;
        public int _VipLevel;

        [ProtoMember(10, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; VipLevelHasVal = true; }
        }

        public bool VipLevelSpecified
        {
            get { return VipLevelHasVal; }
        }

        private bool WingIdHasVal;
        public int _WingId;

        [ProtoMember(11, IsRequired = true)]
        public int WingId
        {
            get { return _WingId; }
            set { _WingId = value; WingIdHasVal = true; }
        }

        public bool WingIdSpecified
        {
            get { return WingIdHasVal; }
        }

        private bool StarCountHasVal;
        public int _StarCount;

        [ProtoMember(12, IsRequired = true)]
        public int StarCount
        {
            get { return _StarCount; }
            set { _StarCount = value; StarCountHasVal = true; }
        }

        public bool StarCountSpecified
        {
            get { return StarCountHasVal; }
        }

        /// <summary>
        /// Tag 16, declared before tags 14 and 15. It is initialised empty, so it is never null on
        /// a new instance.
        /// </summary>
        [ProtoMember(16)]
        public List<AvatarColorInfo> AvatarColors = new List<AvatarColorInfo>();

        private bool AvatarClothHasVal;
        public int _AvatarCloth;

        [ProtoMember(14, IsRequired = true)]
        public int AvatarCloth
        {
            get { return _AvatarCloth; }
            set { _AvatarCloth = value; AvatarClothHasVal = true; }
        }

        public bool AvatarClothSpecified
        {
            get { return AvatarClothHasVal; }
        }

        private bool AvatarWeaponHasVal;
        public int _AvatarWeapon;

        [ProtoMember(15, IsRequired = true)]
        public int AvatarWeapon
        {
            get { return _AvatarWeapon; }
            set { _AvatarWeapon = value; AvatarWeaponHasVal = true; }
        }

        public bool AvatarWeaponSpecified
        {
            get { return AvatarWeaponHasVal; }
        }

        /// <summary>
        /// The only member in this contract marked IsRequired = false. AvatarDataSpecified is true
        /// only when a non-null WELTATROAvatarData has been assigned through the property.
        /// </summary>
        private bool AvatarDataHasVal;
        public WELTATROAvatarData _AvatarData;

        [ProtoMember(17, IsRequired = false)]
        public WELTATROAvatarData AvatarData
        {
            get { return _AvatarData; }
            set { _AvatarData = value; AvatarDataHasVal = true; }
        }

        public bool AvatarDataSpecified
        {
            get { return AvatarData != null && AvatarDataHasVal; }
        }

        /// <summary>
        /// TitleId, AvatarHair, JingJie and Sex, at tags 18 to 21, follow the plain int pattern:
        /// the setter raises the flag and nothing resets it.
        /// </summary>
        private bool TitleIdHasVal;
        public int _TitleId;

        [ProtoMember(18, IsRequired = true)]
        public int TitleId
        {
            get { return _TitleId; }
            set { _TitleId = value; TitleIdHasVal = true; }
        }

        public bool TitleIdSpecified
        {
            get { return TitleIdHasVal; }
        }

        private bool AvatarHairHasVal;
        public int _AvatarHair;

        [ProtoMember(19, IsRequired = true)]
        public int AvatarHair
        {
            get { return _AvatarHair; }
            set { _AvatarHair = value; AvatarHairHasVal = true; }
        }

        public bool AvatarHairSpecified
        {
            get { return AvatarHairHasVal; }
        }

        private bool JingJieHasVal;
        public int _JingJie;

        [ProtoMember(20, IsRequired = true)]
        public int JingJie
        {
            get { return _JingJie; }
            set { _JingJie = value; JingJieHasVal = true; }
        }

        public bool JingJieSpecified
        {
            get { return JingJieHasVal; }
        }

        private bool SexHasVal;
        public int _Sex;

        [ProtoMember(21, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }

        public bool SexSpecified
        {
            get { return SexHasVal; }
        }
    }

    /// <summary>
    /// No fields: the message id alone forms the request.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_GETZHONGSHENDIANRANKDATA_ASK)]
    public class CG_GetZhongShenDianRankData_Ask
    {
    }

    [ProtoContract]
    [Message((ushort)MessageType.GC_GETZHONGSHENDIANRANKDATA_RET)]
    public class GC_GetZhongShenDianRankData_Ret
    {
        /// <summary>
        /// Repeated field at tag 1; element order is preserved on the wire, and the list starts
        /// empty.
        /// </summary>
        [ProtoMember(1)]
        public List<ZhongShenDianPlayerData> RankList = new List<ZhongShenDianPlayerData>();

        /// <summary>
        /// EnterCount is a separate field from the list, so its value does not follow from
        /// RankList.Count.
        /// </summary>
        private bool EnterCountHasVal;
        public int _EnterCount;

        [ProtoMember(2, IsRequired = true)]
        public int EnterCount
        {
            get { return _EnterCount; }
            set { _EnterCount = value; EnterCountHasVal = true; }
        }

        public bool EnterCountSpecified
        {
            get { return EnterCountHasVal; }
        }
    }


    /// <summary>
    /// Carries the same ZhongShenDianPlayerData list and EnterCount as
    /// GC_GetZhongShenDianRankData_Ret, but at tags 3 and 4 instead of 1 and 2. It adds a long Guid
    /// at tag 1 and a ServerIp string at tag 2.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GLG_GETZHONSHENDIANRANKDATA)]
    public class GLG_GetZhongShenDianRankData
    {
        private bool GuidHasVal;
        public long _Guid;

        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }

        /// <summary>
        /// ServerIpSpecified, like CharNameSpecified, is false while ServerIp is null, even after
        /// assignment through the property.
        /// </summary>
        private bool ServerIpHasVal;
        public string _ServerIp;

        [ProtoMember(2, IsRequired = true)]
        public string ServerIp
        {
            get { return _ServerIp; }
            set { _ServerIp = value; ServerIpHasVal = true; }
        }

        public bool ServerIpSpecified
        {
            get { return ServerIp != null && ServerIpHasVal; }
        }

        [ProtoMember(3)]
        public List<ZhongShenDianPlayerData> RankList = new List<ZhongShenDianPlayerData>();

        private bool EnterCountHasVal;
        public int _EnterCount;

        [ProtoMember(4, IsRequired = true)]
        public int EnterCount
        {
            get { return _EnterCount; }
            set { _EnterCount = value; EnterCountHasVal = true; }
        }

        public bool EnterCountSpecified
        {
            get { return EnterCountHasVal; }
        }
    }
}
