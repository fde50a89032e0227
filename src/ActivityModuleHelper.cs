/*
 * Declares shared enums and small data structs for activity and UI code. They cover treasure-hunt
 * tile and reward states, red-envelope and reward-claim states, tip, camp, atlas, activity,
 * artifact, shop, combat-attribute, item-shape and dye types. There is no logic here: every member
 * has an explicit integer value, and some enums use -1 as a sentinel.
 */
using System;
using UnityEngine;
using Garrevex;

public enum AcTreasHuntItemType
{
    /// <summary>
    /// Lock is -1, so it sorts below every playable tile state, and HuntDone starts at 0.
    /// </summary>
    Lock = -1,
    HuntDone = 0, // 已经挖宝
    Black = 1, // 黑暗区域
    CanHunt = 2, // 可以挖宝
    Exit = 3, // 撤离点
    Enter = 4, // 起点
}

public enum AcTreasHuntAwType
{
    /// <summary>
    /// Invalid is a sentinel outside the Lock to Done range of 0 to 2.
    /// </summary>
    Invalid = - 1,
    Lock = 0, // 未达到要求
    CanGet = 1, // 可领取
    Done = 2, // 已领取
}

public enum EAcRedBagState//红包玩法活动红包状态
{
    NoGet = 0, //未展开
    HaveGot = 1, //已展开  
}

public enum EAcWGQiBaoAwType
{
    NoDone = 0, // 不可领取
    CanGet = 1, // 可领取
    AwDone = 2, // 已领取
}

/// <summary>
/// Has no access modifier, so this struct is only visible inside its own assembly.
/// </summary>
struct AcBaseMenu
{
    public int AcID;
    public DateTime tStart;
    public DateTime tEnd;
    public EFunctionOpenID funcOpenId;
    public EMissionFlagId mfId;
}

public enum ECSTipQXType
{
    Type_Build = 0,  //建筑物提示
    Type_Boss = 1, //Boss提示
}
public enum ECSQingXuanCamp
{
    Red = 1, // 红方
    Blue = 2, //  蓝方 
}

public enum ATLAS_TYPE
{
    ITEM = 1,
    TITLE = 2,
    SKILL = 3,
    ActIcon = 4,
    /// <summary>
    /// The value 5 is skipped, so casting 5 to this enum gives no named member.
    /// </summary>
    Card = 6,
}

public enum ActivityBaseID
{
    NONE = -1,
    ACTIVITY_ShenYuConvoy = 64,
    ACTIVITY_JINGCAI = 1008,
    ACTIVITY_MIBAO = 1050,
    ACTIVITY_YIJI = 1051,
    ACTIVITY_ShenZongGuJi = 1103,
    ACTIVITY_FesEvaluation2020 = 1104,
}

public enum ActivityBaseType
{
    NONE = -1,
    XINGWENSHOP = 33,
    SHENWANGMIBAO = 1000,
}

public enum ArtifactType
{
    Type_ShenQi = 1,
    Type_ShenQiRenZhu = 2,
    Type_ShenBing = 3,
    Type_TianJiao = 4,
    Type_ZhuShen = 5,
}

public enum BulkBuyType
{
    Default = -1,
    ZheKouShop = 1,
    StarGrainShop = 2,
}

public enum COMBATATTE
{
    MAXHP = 0,
    MAXMP = 1,
    MAXXP = 2,
    PYSATTACK = 3,
    MAGATTACK = 4,
    PYSDEF = 5,
    MAGDEF = 6,
    HIT = 7,
    DODGE = 8,
    CRITICAL = 9,
    DECRITICAL = 10,
    STRIKE = 11,
    DUCTICAL = 12,
    CRITIADD = 13,
    CRITIMIS = 14,
    MOVESPEED = 15,
    ATTACKSPEED = 16,
    /// <summary>
    /// Equals the number of attribute entries above it (0 through 16), so it can size arrays
    /// indexed by this enum.
    /// </summary>
    COMBATATTE_MAXNUM = 17,
}

public struct CampData
{
    public int point;
    public int flagCount;
    public int Index;
}

public enum CommonItemType
{
    Square_Big = 0,
    Square_Small = 1,
    Square_Least = 2,
    Circle_Big = 3,
    Circle_Small = 4,
}

public enum DestinySkillType
{
    MingHunSkill = 1,
    MingYuanSkill = 2,
}

public enum EColorOptType
{
    None = 0,
    ColorChanged = 1,
    IndexChanged = 2,
}

public enum EDyeType
{
    Cloth = 0,
    Hair = 1,
}
