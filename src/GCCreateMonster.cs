/*
 * Turns a GC_CREATE_NPC message into an NPC object on the client. Execute drops the message if it
 * is null, has a negative server ID, or names an object that already exists. Otherwise it copies
 * the message fields into a new Obj_Init_Data, keeping optional fields only when their Specified
 * flag is set. It also seeds the world-boss damage list when the table row marks the NPC as a
 * world boss. Last, it hands the init data to ObjManager.NewCharacterObj as OBJ_NPC.
 */
using Garrevex;
using System;
using Games.GlobeDefine;
using UnityEngine;


public class GCCreateMonster
{
    public static void Execute(object msg)
    {
        // The `as` cast yields null for any other message type, so a wrong type is dropped by the
        // check below instead of throwing.
        GC_CREATE_NPC data = msg as GC_CREATE_NPC;

        if (data == null)
        {
            return;
        }

        // A negative server ID can never be registered, so the message is ignored before any
        // lookup.
        if (data.serverId < 0)
        {
            return;
        }
        //解决场景切换不干净导致BUG的问题当更新的时候通通不更新
        if (ObjManager.GetInstance().IsObjExist(data.serverId))
        {
            return;
        }

        // Fields that are not assigned below keep their Obj_Init_Data defaults, so an absent
        // optional field means "use the default" rather than "clear".
        Obj_Init_Data initData = new Obj_Init_Data();
        initData.m_ServerID = data.serverId;
        initData.m_fX = data.posX;
        initData.m_fY = data.posY;
        initData.m_fZ = data.posZ;
        initData.m_RoleBaseID = data.dataId;//怪的DataID
        initData.m_nLevel = data.Level;
        // Each *Specified flag marks an optional field that was present in the message; when it is
        // false the init data default is kept.
        if (data.BornEndTimeSpecified)
        {
            initData.m_fBornEndTime = data.BornEndTime;
        }

        initData.m_Force = data.curforce;

        initData.m_StrName = data.name;

        initData.m_IsDie = data.isDie;
        initData.m_MoveSpeed = data.movespeed;
        initData.m_fDir = data.facedir;

        initData.m_StealthLev = data.stealthLeve;

        initData.m_ModelVisualID = data.ModelVisualID;
        initData.m_CharModelID = data.ModelVisualID;
        initData.m_WeaponModelID = data.WeaponModelID;


        initData.m_BindType = (EObjBindType)data.bindType;
        initData.m_BindParent = data.bindparent;
        // The list is emptied here so that the loop further down leaves it holding exactly four
        // entries.
        initData.m_BindChildren.Clear();

        initData.m_nHpMax = data.HpMax;
        initData.m_nCurHp = data.CurHp;
        initData.m_nWorldBossAwardObjId = data.WorldBossAwardObjId;
        initData.CopySceneNPCInSceneID = data.CopySceneNPCInSceneID;

        initData.m_RobotId = data.RobotId;

        // A skill target is copied only together with a skill ID; a target with no skill is
        // ignored.
        if (data.SkillExIdSpecified)
        {
            initData.SkillExId = data.SkillExId;
            if (data.SkillTargetIdSpecified)
            {
                initData.SkillTargetId = data.SkillTargetId;
            }
        }

        if (data.ImpactId.Count > 0)
        {
            initData.ImpactList.AddRange(data.ImpactId);
        }


        // Owner data needs a non-null name and an ID other than -1 or 0; the name is formatted
        // through client dictionary entry 2003278 rather than stored raw.
        if (data.OwnerName != null && data.OwnerId != -1 && data.OwnerId != 0)
        {
            initData.OwnerName = StrDictionary.GetClientDictionaryString(2003278, data.OwnerName);
            initData.OwnerId = data.OwnerId;
            initData.OwnerTeamId = data.OwnerTeamId;
        }


        // Both target X and Z must be present to mark the NPC as moving; the target Y is set to 0
        // here.
        if (data.MoveTargetPosXSpecified && data.MoveTargetPosZSpecified)
        {
            initData.m_bIsMoving = true;
            initData.m_TargetMovePos = new Vector3(data.MoveTargetPosX, 0, data.MoveTargetPosZ);
        }

        // Pads or truncates the bind children to four slots with -1 for empty ones, e.g.
        // bindchildren [7, 9] gives [7, 9, -1, -1], and a fifth entry is dropped.
        for (int i = 0; i < 4; ++i)
        {
            if (i < data.bindchildren.Count)
            {
                initData.m_BindChildren.Add(data.bindchildren[i]);
            }
            else
            {
                initData.m_BindChildren.Add(-1);
            }
        }

        if (data.CombatStateSpecified)
        {
            initData.CombatState = (ECombatState)data.CombatState;
        }

        if (data.StartAnimaIdSpecified)
        {
            initData.StartAnimaId = data.StartAnimaId;
        }

        if (data.LifeEndTimeSpecified)
        {
            initData.LifeTime = data.LifeEndTime;
        }

        if (data.ParentRolebaseIdSpecified)
        {
            initData.m_nSubParentRolebaseId = data.ParentRolebaseId;
        }

        if (data.KingData != null)
        {
            initData.m_KingData = data.KingData;
        }

        // The damage list is set up before the object is created, and only for a world-boss NPC
        // whose WorldBossType is above 0.
        Tab_RoleBaseAttr baseInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(data.dataId);
        if (baseInfo != null && baseInfo.NpcType == (int)ENpcType.ENT_WORLDBOSS && baseInfo.WorldBossType > 0)
        {
            GameManager.gameManager.PlayerDataPool.WorldBossData.InitCreateNpcDamageList(baseInfo.WorldBossType, data.DamageList);
        }

        // Creation happens last, after all init data and the world-boss damage list have been
        // prepared.
        ObjManager.GetInstance().NewCharacterObj(GameDefine_Globe.OBJ_TYPE.OBJ_NPC, initData);
    }
}
