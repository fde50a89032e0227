#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Garrevex
{

    /// <summary>
    /// Carries seven independent repeated members; nothing here keeps the lists the same length, so
    /// any pairing of entries by index is left to the code that fills and reads them.
    /// </summary>
    [global::MessageAttribute(1129)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_InitChiJiPlayerList 
    {
        /// <summary>
        /// Each list starts empty rather than null, so callers can Add without a null check, and an
        /// instance that is never filled serializes with no entries for this tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<long> PlayerGuid = new global::System.Collections.Generic.List<long>();
    
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<string> PlayerName = new global::System.Collections.Generic.List<string>();
    
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<long> PlayerCombatPower = new global::System.Collections.Generic.List<long>();
    
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<string> PlayerWorldName = new global::System.Collections.Generic.List<string>();
    
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<int> PlayerKillNum = new global::System.Collections.Generic.List<int>();
    
        /// <summary>
        /// A bool list holds one flag per entry; a false entry still takes up a slot, unlike the
        /// scalar bool members elsewhere, which track whether they were set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public global::System.Collections.Generic.List<bool> PlayerIsDie = new global::System.Collections.Generic.List<bool>();
    
        [global::ProtoBuf.ProtoMember(7)]
        public global::System.Collections.Generic.List<bool> PlayerIsRuMo = new global::System.Collections.Generic.List<bool>();
    
    }

    /// <summary>
    /// Four long members, all tagged IsRequired = true, each using the has-flag pattern described
    /// on the first member below.
    /// </summary>
    [global::MessageAttribute(1130)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChiJiPlayerDie 
    {

        /// <summary>
        /// Starts false because a new instance has run no setter; only the DiePlayerGuild setter
        /// raises it, and nothing in this class lowers it again.
        /// </summary>
        private bool _hasDiePlayerGuild;
        public bool DiePlayerGuildSpecified => _hasDiePlayerGuild;
    
        /// <summary>
        /// Public, so code that writes _DiePlayerGuild directly changes the value without raising
        /// _hasDiePlayerGuild, and DiePlayerGuildSpecified keeps reporting false; go through the
        /// property when the value must count as set.
        /// </summary>
        public long _DiePlayerGuild;
        /// <summary>
        /// The tag number, not the member name, identifies this value on the wire, so renaming the
        /// property keeps the format while changing the number breaks it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long DiePlayerGuild
        {
            get => _DiePlayerGuild;
            // The setter accepts any value and raises the flag even for 0, so new
            // GC_ChiJiPlayerDie { KillPlayerGuid = 0 } reports KillPlayerGuidSpecified true and
            // DiePlayerGuildSpecified false, though both getters return 0.
            set
            {
                _DiePlayerGuild = value;
                _hasDiePlayerGuild = true;
            }
        }
    
        /// <summary>
        /// Paired with the private flag on the line below; the same pair of flag and read-only
        /// property is repeated for each scalar member in this file.
        /// </summary>
        private bool _hasKillPlayerGuid;
        public bool KillPlayerGuidSpecified => _hasKillPlayerGuid;
    
        public long _KillPlayerGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long KillPlayerGuid
        {
            get => _KillPlayerGuid;
            set
            {
                _KillPlayerGuid = value;
                _hasKillPlayerGuid = true;
            }
        }
    
        private bool _hasStartTime;
        public bool StartTimeSpecified => _hasStartTime;
    
        public long _StartTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long StartTime
        {
            get => _StartTime;
            set
            {
                _StartTime = value;
                _hasStartTime = true;
            }
        }
    
        private bool _hasFirstKillGuid;
        public bool FirstKillGuidSpecified => _hasFirstKillGuid;
    
        public long _FirstKillGuid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long FirstKillGuid
        {
            get => _FirstKillGuid;
            set
            {
                _FirstKillGuid = value;
                _hasFirstKillGuid = true;
            }
        }
    
    }

    /// <summary>
    /// Two int members and one long, tags 1 to 3, all marked IsRequired = true and each tracked by
    /// its own has-flag.
    /// </summary>
    [global::MessageAttribute(1131)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateChiJiSuoQuan 
    {

        private bool _hasNowQuanId;
        public bool NowQuanIdSpecified => _hasNowQuanId;
    
        public int _NowQuanId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int NowQuanId
        {
            get => _NowQuanId;
            // Assigning the same value twice leaves the flag true; it carries no count of writes,
            // only whether any write happened.
            set
            {
                _NowQuanId = value;
                _hasNowQuanId = true;
            }
        }
    
        private bool _hasNextQuanId;
        public bool NextQuanIdSpecified => _hasNextQuanId;
    
        public int _NextQuanId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int NextQuanId
        {
            get => _NextQuanId;
            set
            {
                _NextQuanId = value;
                _hasNextQuanId = true;
            }
        }
    
        private bool _hasServerTime;
        public bool ServerTimeSpecified => _hasServerTime;
    
        public long _ServerTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long ServerTime
        {
            get => _ServerTime;
            set
            {
                _ServerTime = value;
                _hasServerTime = true;
            }
        }
    
    }

    /// <summary>
    /// Same layout as the message above but with one int and one long member, tags 1 and 2.
    /// </summary>
    [global::MessageAttribute(1132)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateChiJiGameStage 
    {

        private bool _hasStage;
        public bool StageSpecified => _hasStage;
    
        public int _Stage;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Stage
        {
            get => _Stage;
            set
            {
                _Stage = value;
                _hasStage = true;
            }
        }
    
        private bool _hasTime;
        public bool TimeSpecified => _hasTime;
    
        public long _Time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Time
        {
            get => _Time;
            set
            {
                _Time = value;
                _hasTime = true;
            }
        }
    
    }

    /// <summary>
    /// Declares no members, so an instance serializes to an empty payload and its MessageAttribute
    /// number is the only thing that tells it apart from other messages.
    /// </summary>
    [global::MessageAttribute(1133)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateRuMoInfo 
    {
    }

    /// <summary>
    /// Holds a single bool; bFlagSpecified separates a receiver's default false from a false that
    /// was actually set.
    /// </summary>
    [global::MessageAttribute(1134)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddChiJiEffect 
    {

        private bool _hasbFlag;
        public bool bFlagSpecified => _hasbFlag;
    
        public bool _bFlag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool bFlag
        {
            get => _bFlag;
            // Writing false still raises _hasbFlag, so after x.bFlag = false both the getter and
            // the default read false while bFlagSpecified reads true.
            set
            {
                _bFlag = value;
                _hasbFlag = true;
            }
        }
    
    }

    /// <summary>
    /// Same one-bool layout as GC_AddChiJiEffect, with its own MessageAttribute number so the two
    /// are told apart by number alone.
    /// </summary>
    [global::MessageAttribute(1135)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChiJiFly 
    {

        private bool _hasbFly;
        public bool bFlySpecified => _hasbFly;
    
        public bool _bFly;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool bFly
        {
            get => _bFly;
            set
            {
                _bFly = value;
                _hasbFly = true;
            }
        }
    
    }

    /// <summary>
    /// One int member under tag 1, marked IsRequired = true, with the usual has-flag.
    /// </summary>
    [global::MessageAttribute(1136)]
    [global::ProtoBuf.ProtoContract()]
    public class GL_ChiJiGameStart 
    {

        private bool _hasRoomId;
        public bool RoomIdSpecified => _hasRoomId;
    
        public int _RoomId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RoomId
        {
            get => _RoomId;
            set
            {
                _RoomId = value;
                _hasRoomId = true;
            }
        }
    
    }

    /// <summary>
    /// Five members, tags 1 to 5, all IsRequired = true: two ints, a long, another int and a bool,
    /// each with its own has-flag.
    /// </summary>
    [global::MessageAttribute(1137)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowChiJiEndPanel 
    {

        /// <summary>
        /// This _hasStage belongs to this class only; setting Stage on a GC_UpdateChiJiGameStage
        /// instance has no effect here.
        /// </summary>
        private bool _hasStage;
        public bool StageSpecified => _hasStage;
    
        public int _Stage;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Stage
        {
            get => _Stage;
            set
            {
                _Stage = value;
                _hasStage = true;
            }
        }
    
        private bool _hasStartTime;
        public bool StartTimeSpecified => _hasStartTime;
    
        public long _StartTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long StartTime
        {
            get => _StartTime;
            set
            {
                _StartTime = value;
                _hasStartTime = true;
            }
        }
    
        private bool _hasKillNum;
        public bool KillNumSpecified => _hasKillNum;
    
        public int _KillNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int KillNum
        {
            get => _KillNum;
            set
            {
                _KillNum = value;
                _hasKillNum = true;
            }
        }
    
        private bool _hasRank;
        public bool RankSpecified => _hasRank;
    
        public int _Rank;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Rank
        {
            get => _Rank;
            set
            {
                _Rank = value;
                _hasRank = true;
            }
        }
    
        /// <summary>
        /// As with the other bool members, bFlagSpecified turns true on any write, including false.
        /// </summary>
        private bool _hasbFlag;
        public bool bFlagSpecified => _hasbFlag;
    
        public bool _bFlag;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool bFlag
        {
            get => _bFlag;
            set
            {
                _bFlag = value;
                _hasbFlag = true;
            }
        }
    
    }

    /// <summary>
    /// Another member-less message; its number alone carries the meaning.
    /// </summary>
    [global::MessageAttribute(1138)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GongChengMonsterDele 
    {
    }

    /// <summary>
    /// Carries one repeated long list; the class does not reject duplicates or an empty list, so
    /// both reach the wire as given.
    /// </summary>
    [global::MessageAttribute(1139)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BenYuanSell_Ask 
    {
    
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<long> SellList = new global::System.Collections.Generic.List<long>();
    
    }

    /// <summary>
    /// A single int member under tag 1; the name Class is a legal identifier because C# keywords
    /// are lower case.
    /// </summary>
    [global::MessageAttribute(1140)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetNewEmotion 
    {

        private bool _hasClass;
        public bool ClassSpecified => _hasClass;
    
        public int _Class;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Class
        {
            get => _Class;
            set
            {
                _Class = value;
                _hasClass = true;
            }
        }
    
    }

    /// <summary>
    /// Mixes IsRequired = true on tag 1 with IsRequired = false on tags 2 and 3 in one message.
    /// </summary>
    [global::MessageAttribute(1141)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowChiJiTips 
    {

        private bool _hasStrId;
        /// <summary>
        /// For a string member, Specified needs both the flag and a non-null value, so after StrId
        /// = null the flag is true yet StrIdSpecified reads false.
        /// </summary>
        public bool StrIdSpecified => StrId != null && _hasStrId;

        public string _StrId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string StrId
        {
            get => _StrId;
            set
            {
                _StrId = value;
                _hasStrId = true;
            }
        }

        private bool _hasintParam;
        public bool intParamSpecified => _hasintParam;
    
        public int _intParam;
        /// <summary>
        /// This int member is optional; intParamSpecified stays false until the setter runs, and
        /// the getter then returns 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int intParam
        {
            get => _intParam;
            set
            {
                _intParam = value;
                _hasintParam = true;
            }
        }
    
        private bool _hasStrParam;
        /// <summary>
        /// Same null rule as StrIdSpecified: StrParamSpecified is true only when a non-null string
        /// was assigned through the setter.
        /// </summary>
        public bool StrParamSpecified => StrParam != null && _hasStrParam;

        public string _StrParam;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public string StrParam
        {
            get => _StrParam;
            set
            {
                _StrParam = value;
                _hasStrParam = true;
            }
        }
    
    }

    /// <summary>
    /// Carries a nested message of type WELTATROKneadFaceFinalData plus a bool, both optional.
    /// </summary>
    [global::MessageAttribute(1142)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SaveKneadFaceMeshData 
    {

        private bool _hasKneadFaceFinalData;
        /// <summary>
        /// A nested-message member is reference-typed, so, as with strings, it counts as specified
        /// only when the setter ran and the reference is non-null.
        /// </summary>
        public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && _hasKneadFaceFinalData;
    
        public WELTATROKneadFaceFinalData _KneadFaceFinalData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROKneadFaceFinalData KneadFaceFinalData
        {
            get => _KneadFaceFinalData;
            set
            {
                _KneadFaceFinalData = value;
                _hasKneadFaceFinalData = true;
            }
        }
    
        private bool _hasIsChange;
        /// <summary>
        /// Unlike the nested-message member above, this bool needs no null check; any write raises
        /// the flag.
        /// </summary>
        public bool IsChangeSpecified => _hasIsChange;
    
        public bool _IsChange;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsChange
        {
            get => _IsChange;
            set
            {
                _IsChange = value;
                _hasIsChange = true;
            }
        }
    
    }

    /// <summary>
    /// Has no members, so an instance carries only its MessageAttribute number.
    /// </summary>
    [global::MessageAttribute(1143)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CheckKneadFaceMeshData 
    {
    }

    /// <summary>
    /// Holds the same KneadFaceFinalData member under the same tag 1 as CG_SaveKneadFaceMeshData,
    /// so the two can carry the same payload shape.
    /// </summary>
    [global::MessageAttribute(1144)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CheckKneadFaceMeshData 
    {

        private bool _hasKneadFaceFinalData;
        /// <summary>
        /// True only after a non-null value was assigned through the setter; a null assignment
        /// leaves the flag set but this property false.
        /// </summary>
        public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && _hasKneadFaceFinalData;
    
        public WELTATROKneadFaceFinalData _KneadFaceFinalData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROKneadFaceFinalData KneadFaceFinalData
        {
            get => _KneadFaceFinalData;
            set
            {
                _KneadFaceFinalData = value;
                _hasKneadFaceFinalData = true;
            }
        }
    
    }

    /// <summary>
    /// Holds the same first two members, guid under tag 1 and rankId under tag 2, as
    /// GC_RankViewPlayerInfo, both optional.
    /// </summary>
    [global::MessageAttribute(1145)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RankViewPlayerInfo 
    {

        private bool _hasguid;
        public bool guidSpecified => _hasguid;
    
        public long _guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long guid
        {
            get => _guid;
            set
            {
                // The guid value is stored as given; the class checks neither range nor sign.
                _guid = value;
                _hasguid = true;
            }
        }
    
        private bool _hasrankId;
        public bool rankIdSpecified => _hasrankId;
    
        public int _rankId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int rankId
        {
            get => _rankId;
            set
            {
                _rankId = value;
                _hasrankId = true;
            }
        }
    
    }

    /// <summary>
    /// The largest message here, with 17 tags: optional scalars and a nested message on tags 1 to
    /// 10, repeated lists on tags 6, 11 and 17, and IsRequired = true ints on tags 12 to 16.
    /// </summary>
    [global::MessageAttribute(1146)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RankViewPlayerInfo 
    {

        private bool _hasguid;
        public bool guidSpecified => _hasguid;
    
        public long _guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long guid
        {
            get => _guid;
            set
            {
                _guid = value;
                _hasguid = true;
            }
        }
    
        private bool _hasrankId;
        public bool rankIdSpecified => _hasrankId;
    
        public int _rankId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int rankId
        {
            get => _rankId;
            set
            {
                _rankId = value;
                _hasrankId = true;
            }
        }
    
        /// <summary>
        /// Each of the optional ints from here on keeps its own flag, so a receiver can tell which
        /// of them were filled in.
        /// </summary>
        private bool _haswing;
        public bool wingSpecified => _haswing;
    
        public int _wing;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int wing
        {
            get => _wing;
            set
            {
                _wing = value;
                _haswing = true;
            }
        }
    
        private bool _hasoccupation;
        public bool occupationSpecified => _hasoccupation;
    
        public int _occupation;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int occupation
        {
            get => _occupation;
            set
            {
                _occupation = value;
                _hasoccupation = true;
            }
        }
    
        private bool _hashorse;
        public bool horseSpecified => _hashorse;
    
        public int _horse;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int horse
        {
            get => _horse;
            set
            {
                _horse = value;
                _hashorse = true;
            }
        }
    
        /// <summary>
        /// Repeated message members use list element types defined elsewhere in the Garrevex
        /// namespace, named in TypeName.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public global::System.Collections.Generic.List<ChatShowEquip> OtherEquipList = new global::System.Collections.Generic.List<ChatShowEquip>();
    
        /// <summary>
        /// This member is a long while its neighbours are ints; the wire type follows the declared
        /// CLR type, so changing it changes the format.
        /// </summary>
        private bool _hasfighting;
        public bool fightingSpecified => _hasfighting;
    
        public long _fighting;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long fighting
        {
            get => _fighting;
            set
            {
                _fighting = value;
                _hasfighting = true;
            }
        }
    
        private bool _hasstarSoul;
        public bool starSoulSpecified => _hasstarSoul;
    
        public int _starSoul;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int starSoul
        {
            get => _starSoul;
            set
            {
                _starSoul = value;
                _hasstarSoul = true;
            }
        }
    
        private bool _hasonlineState;
        public bool onlineStateSpecified => _hasonlineState;
    
        public int _onlineState;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int onlineState
        {
            get => _onlineState;
            set
            {
                _onlineState = value;
                _hasonlineState = true;
            }
        }
    
        private bool _hasKneadFaceFinalData;
        /// <summary>
        /// Same non-null rule as the other nested-message members in this file.
        /// </summary>
        public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && _hasKneadFaceFinalData;
    
        public WELTATROKneadFaceFinalData _KneadFaceFinalData;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public WELTATROKneadFaceFinalData KneadFaceFinalData
        {
            get => _KneadFaceFinalData;
            set
            {
                _KneadFaceFinalData = value;
                _hasKneadFaceFinalData = true;
            }
        }
    
        /// <summary>
        /// Both the field and its element type are named AvatarColorInfo; type-name lookup ignores
        /// fields, so the type argument names the type, while the bare name used as an expression
        /// inside this class gets the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public global::System.Collections.Generic.List<AvatarColorInfo> AvatarColorInfo = new global::System.Collections.Generic.List<AvatarColorInfo>();
    
        private bool _hasClothModelID;
        public bool ClothModelIDSpecified => _hasClothModelID;
    
        public int _ClothModelID;
        /// <summary>
        /// From tag 12 onward the scalar members switch to IsRequired = true, unlike the optional
        /// ones above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int ClothModelID
        {
            get => _ClothModelID;
            set
            {
                _ClothModelID = value;
                _hasClothModelID = true;
            }
        }
    
        private bool _hasWeaponModelID;
        public bool WeaponModelIDSpecified => _hasWeaponModelID;
    
        public int _WeaponModelID;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int WeaponModelID
        {
            get => _WeaponModelID;
            set
            {
                _WeaponModelID = value;
                _hasWeaponModelID = true;
            }
        }
    
        private bool _hasHairModelID;
        public bool HairModelIDSpecified => _hasHairModelID;
    
        public int _HairModelID;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public int HairModelID
        {
            get => _HairModelID;
            set
            {
                _HairModelID = value;
                _hasHairModelID = true;
            }
        }
    
        private bool _hasSex;
        public bool SexSpecified => _hasSex;
    
        public int _Sex;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
        public int Sex
        {
            get => _Sex;
            set
            {
                _Sex = value;
                _hasSex = true;
            }
        }
    
        private bool _hasWarPetTableId;
        public bool WarPetTableIdSpecified => _hasWarPetTableId;
    
        public int _WarPetTableId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
        public int WarPetTableId
        {
            get => _WarPetTableId;
            set
            {
                _WarPetTableId = value;
                _hasWarPetTableId = true;
            }
        }

        /// <summary>
        /// A third repeated member, initialised empty like OtherEquipList and AvatarColorInfo, so
        /// all three lists are non-null on a new instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)]
        public global::System.Collections.Generic.List<WELTATROMaiDianData> MaiDianList = new global::System.Collections.Generic.List<WELTATROMaiDianData>();
    
    }

    /// <summary>
    /// One optional int named state under tag 1; the message below has the same layout under a
    /// different MessageAttribute number.
    /// </summary>
    [global::MessageAttribute(1147)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SetPillarState 
    {

        private bool _hasstate;
        public bool stateSpecified => _hasstate;
    
        public int _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int state
        {
            get => _state;
            set
            {
                // Stores the value unchecked; any int, including negatives, is kept and marks
                // stateSpecified true.
                _state = value;
                _hasstate = true;
            }
        }
    
    }

    /// <summary>
    /// Same single-int layout as CG_SetPillarState; only the MessageAttribute number tells the two
    /// apart on the wire.
    /// </summary>
    [global::MessageAttribute(1148)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SetPanGuFuStateEffect 
    {

        private bool _hasstate;
        public bool stateSpecified => _hasstate;
    
        public int _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int state
        {
            get => _state;
            set
            {
                _state = value;
                _hasstate = true;
            }
        }
    
    }

    /// <summary>
    /// Thirteen members: Level2PwdType is the only one marked IsRequired = true, followed by
    /// optional strings and two optional ints, so a sender fills just the members a given
    /// Level2PwdType value calls for.
    /// </summary>
    [global::MessageAttribute(1149)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SetLevel2Pwd_Ask 
    {

        private bool _hasLevel2PwdType;
        /// <summary>
        /// Raised only by the Level2PwdType setter; a new instance reports false even though the
        /// getter returns 0.
        /// </summary>
        public bool Level2PwdTypeSpecified => _hasLevel2PwdType;

        public int _Level2PwdType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level2PwdType
        {
            get => _Level2PwdType;
            set
            {
                _Level2PwdType = value;
                _hasLevel2PwdType = true;
            }
        }

        private bool _hasPwdStr;
        /// <summary>
        /// Every string member in this class uses the same rule: specified only when the setter ran
        /// and the value is non-null.
        /// </summary>
        public bool PwdStrSpecified => PwdStr != null && _hasPwdStr;

        public string _PwdStr;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public string PwdStr
        {
            get => _PwdStr;
            set
            {
                _PwdStr = value;
                _hasPwdStr = true;
            }
        }

        private bool _hasQuestionId;
        public bool QuestionIdSpecified => _hasQuestionId;
    
        /// <summary>
        /// One of two optional ints in this class, the other being intParam_1 under tag 13; both
        /// start unspecified at 0.
        /// </summary>
        public int _QuestionId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int QuestionId
        {
            get => _QuestionId;
            set
            {
                _QuestionId = value;
                _hasQuestionId = true;
            }
        }

        private bool _hasAnswerStr;
        public bool AnswerStrSpecified => AnswerStr != null && _hasAnswerStr;

        public string _AnswerStr;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string AnswerStr
        {
            get => _AnswerStr;
            set
            {
                _AnswerStr = value;
                _hasAnswerStr = true;
            }
        }
    
        private bool _hasPwd;
        /// <summary>
        /// Pwd, OldPwd, NewPwd_1 and NewPwd_2 are separate members under tags 5 to 8, and the class
        /// does not compare them with each other.
        /// </summary>
        public bool PwdSpecified => Pwd != null && _hasPwd;

        public string _Pwd;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public string Pwd
        {
            get => _Pwd;
            set
            {
                _Pwd = value;
                _hasPwd = true;
            }
        }

        private bool _hasOldPwd;
        public bool OldPwdSpecified => OldPwd != null && _hasOldPwd;

        public string _OldPwd;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public string OldPwd
        {
            get => _OldPwd;
            set
            {
                _OldPwd = value;
                _hasOldPwd = true;
            }
        }

        private bool _hasNewPwd_1;
        public bool NewPwd_1Specified => NewPwd_1 != null && _hasNewPwd_1;

        public string _NewPwd_1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public string NewPwd_1
        {
            get => _NewPwd_1;
            set
            {
                _NewPwd_1 = value;
                _hasNewPwd_1 = true;
            }
        }

        private bool _hasNewPwd_2;
        public bool NewPwd_2Specified => NewPwd_2 != null && _hasNewPwd_2;

        public string _NewPwd_2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public string NewPwd_2
        {
            get => _NewPwd_2;
            set
            {
                _NewPwd_2 = value;
                _hasNewPwd_2 = true;
            }
        }
    
        private bool _hasPwdAnswer;
        public bool PwdAnswerSpecified => PwdAnswer != null && _hasPwdAnswer;

        public string _PwdAnswer;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public string PwdAnswer
        {
            get => _PwdAnswer;
            set
            {
                _PwdAnswer = value;
                _hasPwdAnswer = true;
            }
        }
    
        private bool _hasstrParam_1;
        /// <summary>
        /// The three strParam members under tags 10 to 12 and intParam_1 under tag 13 each keep
        /// their own flag, so setting one leaves the others unspecified.
        /// </summary>
        public bool strParam_1Specified => strParam_1 != null && _hasstrParam_1;

        public string _strParam_1;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public string strParam_1
        {
            get => _strParam_1;
            set
            {
                _strParam_1 = value;
                _hasstrParam_1 = true;
            }
        }
    
        private bool _hasstrParam_2;
        public bool strParam_2Specified => strParam_2 != null && _hasstrParam_2;

        public string _strParam_2;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public string strParam_2
        {
            get => _strParam_2;
            set
            {
                _strParam_2 = value;
                _hasstrParam_2 = true;
            }
        }
    
        private bool _hasstrParam_3;
        public bool strParam_3Specified => strParam_3 != null && _hasstrParam_3;

        public string _strParam_3;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public string strParam_3
        {
            get => _strParam_3;
            set
            {
                _strParam_3 = value;
                _hasstrParam_3 = true;
            }
        }
    
        private bool _hasintParam_1;
        public bool intParam_1Specified => _hasintParam_1;
    
        public int _intParam_1;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int intParam_1
        {
            get => _intParam_1;
            set
            {
                _intParam_1 = value;
                _hasintParam_1 = true;
            }
        }
    
    }

    /// <summary>
    /// Two optional members, a long and a bool, each with its own has-flag.
    /// </summary>
    [global::MessageAttribute(1150)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_Level2Pwd_Ret 
    {

        private bool _hasForceCancelTime;
        public bool ForceCancelTimeSpecified => _hasForceCancelTime;
    
        public long _ForceCancelTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long ForceCancelTime
        {
            get => _ForceCancelTime;
            set
            {
                _ForceCancelTime = value;
                _hasForceCancelTime = true;
            }
        }
    
        private bool _hasShowPanel;
        /// <summary>
        /// Lets a receiver tell an explicit false from a ShowPanel that was never set, since both
        /// read false through the getter.
        /// </summary>
        public bool ShowPanelSpecified => _hasShowPanel;
    
        public bool _ShowPanel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool ShowPanel
        {
            get => _ShowPanel;
            set
            {
                _ShowPanel = value;
                _hasShowPanel = true;
            }
        }
    
    }

    /// <summary>
    /// A member-less message identified only by its number.
    /// </summary>
    [global::MessageAttribute(1151)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenLevel2Pwd 
    {
    }

    /// <summary>
    /// Its repeated list sits on tag 2 between two optional ints; protobuf-net matches members by
    /// tag, not by declaration order.
    /// </summary>
    [global::MessageAttribute(1152)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_Level2PwdShow 
    {

        private bool _hastype;
        public bool typeSpecified => _hastype;
    
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int type
        {
            get => _type;
            set
            {
                _type = value;
                _hastype = true;
            }
        }
    
        /// <summary>
        /// Starts empty, so a message with no items sends no entries for tag 2 and a receiver sees
        /// an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<long> itemList = new global::System.Collections.Generic.List<long>();
    
        private bool _hasparam;
        public bool paramSpecified => _hasparam;
    
        public int _param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int param
        {
            get => _param;
            set
            {
                _param = value;
                // As elsewhere, the flag is raised on any write, so paramSpecified is true even
                // when param is set to 0.
                _hasparam = true;
            }
        }
    
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
