/*
 * Holds the starting state of one game object (position, facing, identity, appearance, guild,
 * binding, combat, buff and HP values) before that object is set up. The constructor and CleanUp
 * put every reset field back to a default, mostly -1 for an absent ID and 0, false or an empty
 * string otherwise. The four lists used here come from MyListPool and are kept and cleared on
 * reset, not replaced. An instance can therefore be reset with CleanUp and filled again, and
 * Dispose hands three of those lists back to the pool.
 */
using UnityEngine;
using Games.LogicObj;
using System;
using System.Collections.Generic;
using Garrevex;

public class Obj_Init_Data : IDisposable
{
    public float m_fX;
    public float m_fY;
    public float m_fZ;

    public float m_fDir;

    public int m_ClientInitID;
    public int m_ServerID;   
    public Int64 m_Guid;
    public int m_Force;
    public string m_StrName;
    public int m_nMenPai;
    public int m_nLevel;
    public string m_strTitleName;

    public int m_CurTitleID;
    public bool m_isInMainPlayerPKList;
    public bool m_IsDie;
    public int m_PkModel;
    public int m_OwnerObjId;
    public int m_MountID;
    public float m_MoveSpeed;

    public int m_WeaponModelID;
    public int m_HairModelID;
    public List<AvatarColorInfo> m_AvatarColorList;

    public int m_ModelVisualID;
    public int m_CharModelID;
    public int m_RoleBaseID;
    public int m_WeaponEffectGem;// 装备特效植入
    public int m_StealthLev;
    public int m_nOtherVipCost;
    public Int64 m_GuildGuid;
    public string m_GuildName;
    public int m_GuildPosition;
    public int m_PvpCamp;
    public int m_FellowQuality;//伙伴生成品质
    public int m_BindParent;
    public EObjBindType m_BindType;
    public List<int> m_BindChildren;
    public bool m_bIsWildEnemyForMainPlayer;//野外模式下处于杀戮的（自动反击），罪恶值的相关显示
    public int m_nLightSkillLevel;
    public FlyData m_FlyData;
    public int m_nShowStarSoul;
    public List<int> m_nMaiDianShowStarSoul;
    public Int64 m_nShowWarPet;
    public eBigLevel m_bigLevel;
    public eSmallLevel m_smallLevel;
    public int m_wingId;
    public Int64 m_fBornEndTime;

    public int m_BianShenId; // 变身
    public bool m_bIsMoving; // 已经移动了
    public Vector3 m_TargetMovePos;//目标点位置
    //战旗系统
    public int m_nTeamId; // 战队ID
    public bool m_bInTeamShipNotCanAttaked; // 战旗保护期间
    public int m_nTeamShipId; // 战旗id

    #region Buff and effect
    public string OwnerName;
    public Int64 OwnerId;
    public int OwnerTeamId;
    public int SkillExId;
    public int SkillTargetId;
    public List<int> ImpactList;
    public List<int> EffectList;
    public int m_nPkValue;
    public ECombatState CombatState;
    public int ActiveBloodAwakenId;
    public int StartAnimaId;
    public Int64 LifeTime;
    public Int64 m_nHpMax;
    public Int64 m_nCurHp;
    /// <summary>
    /// The -1 set here is repeated in CleanUp, so a reused instance also gets it back.
    /// </summary>
    public int m_ExtraTitleID = -1;
    public string m_PartnerName;    /// 对象有守护效果，存储守护方名字。
    public Int64 m_PartnerGuid;
    #endregion

    public int m_nWorldBossAwardObjId;
    public int m_ChangeJobLevel; // 转职Id
    public int m_nShouHuId; // 守护效果Id 镖师
    public int m_nStarCount; // 星级数
    public int m_nSubParentRolebaseId; //任务造成的换模型
    public WELTATROKingAvatarData m_KingData; // 荣耀王座数据
    public int m_nActivityAvatarId;
    public string m_ServerName;
    public bool IsInOtherWorld;
    public int m_nXingHunId; // 星魂id
    public int m_GZLYEffectId; // 官职鎏金特效
    public int m_LongHunEffectId; // 龙魂 只有坐骑和自己有
    public bool m_nIsChiJiRuMo; //只有主角有
    public int m_nChiJiRankId; //只有主角有
    public WELTATROKneadFaceFinalData m_KneadfaceData;//捏脸符信息
    public int m_Sex; // 外热点时需要性别
    public int m_nLingGangStepLevel;// 若零之领域步数
    public bool m_bIsLingGangValueCD;//零之领域数据是否加载
    public int m_RobotId; // 机器人id
    public int m_BattleCamp; // 战斗阵营
    public int m_QXSubmitType; // 驱邪仙子 提交类型
    /// <summary>
    /// Only this initializer sets it, because CleanUp does not touch it, so a reused instance keeps
    /// whatever was last written.
    /// </summary>
    public int CopySceneNPCInSceneID = -1; // 场景复制NPC 场景编号
    /// <summary>
    /// Calls CleanUp so a new instance starts from the same defaults as a reset one, with its
    /// pooled lists already in place.
    /// </summary>
    public Obj_Init_Data()
    {
        CleanUp();
    }

    /// <summary>
    /// Returns ImpactList, EffectList and m_AvatarColorList to MyListPool; the fields still point
    /// at them, so the instance must not touch those lists after this.
    /// </summary>
    public void Dispose()
    {
        MyListPool<int>.Recycle(ImpactList);
        MyListPool<int>.Recycle(EffectList);

        MyListPool<AvatarColorInfo>.Recycle(m_AvatarColorList);
    }
    /// <summary>
    /// Lists are taken from the pool only while the field is null, so the first call obtains them
    /// and later calls just clear them, which lets one instance be reset and reused without pool
    /// traffic.
    /// </summary>
    public void CleanUp()
    {
        if (null == m_BindChildren)
        {
            m_BindChildren = MyListPool<int>.Get();
        }

        if (null == ImpactList)
        {
            ImpactList = MyListPool<int>.Get();
        }

        if (null == EffectList)
        {
            EffectList = MyListPool<int>.Get();
        }

        if (null == m_AvatarColorList)
        {
            m_AvatarColorList = MyListPool<AvatarColorInfo>.Get();
        }

        m_fX = 0f;
        m_fY = 0f;
        m_fZ = 0f;

        // Most ID fields take -1 as the "none" value; counters, levels, HP and coordinates reset
        // to 0.
        m_RoleBaseID = -1;
        m_CharModelID = -1;
       
        m_ServerID = -1;
        this.m_Guid = -1;
        m_Force = -1;
        m_ClientInitID = -1;
        m_StrName = string.Empty;
        m_nMenPai = -1;
        m_nLevel = 0;
        m_isInMainPlayerPKList = false;
        m_IsDie = false;
        m_PkModel = -1;
        m_fDir = 0.0f;
        m_OwnerObjId = -1;
        m_MountID = -1;
        m_MoveSpeed = 0f;

        m_ModelVisualID = -1;
        m_WeaponModelID = -1;
        m_HairModelID = -1;
        m_WeaponEffectGem = -1;
        m_strTitleName = string.Empty;
        m_CurTitleID = -1;
        m_StealthLev = 0;
        m_nOtherVipCost = -1;
        m_GuildGuid = -1;
        m_GuildName = string.Empty;
        m_GuildPosition = -1;
        // The camp defaults to 1, not -1 like the other IDs.
        m_PvpCamp = 1;
        m_FellowQuality = 0;
        m_BindParent = -1;
        m_BindType = EObjBindType.Bind_Invalid;
        // Safe to clear here because the null check at the top has already made sure the list
        // exists.
        m_BindChildren.Clear();
        m_bIsWildEnemyForMainPlayer = false;
        m_nLightSkillLevel = 0;
        m_nShowStarSoul = -1;
        // Unlike the pooled lists, this list and the FlyData below are freshly allocated on every
        // call.
        m_nMaiDianShowStarSoul = new List<int>();
        m_nShowWarPet = -1;
        m_fBornEndTime = 0;
        m_FlyData = new FlyData();
        m_BianShenId = -1;
        m_bIsMoving = false;
        m_nTeamId = -1;
        m_bInTeamShipNotCanAttaked = false;
        m_nTeamShipId = -1;

        this.OwnerId = -1;
        this.OwnerName = null;
        this.OwnerTeamId = -1;
        this.SkillExId = -1;
        this.SkillTargetId = -1;
        // Cleared in place so the pooled lists keep the same instances that Dispose later
        // recycles.
        this.ImpactList.Clear();
        this.EffectList.Clear();
        this.m_AvatarColorList.Clear();

        this.m_nPkValue = 0;
        this.CombatState = ECombatState.EState_Normal;
        this.ActiveBloodAwakenId = -1;
        this.StartAnimaId = -1;
        this.LifeTime = -1;
        this.m_nHpMax = 0;
        this.m_nCurHp = 0;
        this.m_nWorldBossAwardObjId = -1;
        this.m_nSubParentRolebaseId = -1;
        this.m_nActivityAvatarId = -1;
        this.m_ServerName = string.Empty;
        this.IsInOtherWorld = false;
        this.m_nXingHunId = -1;
        this.m_GZLYEffectId = -1;
        this.m_LongHunEffectId = -1;
        this.m_ExtraTitleID = -1;
        this.m_Sex = 0;
        this.m_nLingGangStepLevel = 0;
        // This flag resets to true, unlike the other flags, which reset to false.
        this.m_bIsLingGangValueCD = true;
        m_BattleCamp = -1;
        m_QXSubmitType = -1;
    }
}
