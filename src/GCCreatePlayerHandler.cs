/*
 * Handles GC_CREATE_PLAYER for both the local player and other players. A message is taken as the
 * main player when its serverId and sceneClass equal the EnterSceneServerID and EnterSceneSceneID
 * cached in PlayerDataPool.EnterSceneCache, which GCEnterSceneHandler fills. In that case the
 * message data is written into PlayerDataPool, and the main player object is created only if the
 * running scene and cached IDs agree. Any other message is dropped unless it belongs to the
 * running scene and names an object that is not yet present. If it passes, it is copied into an
 * Obj_Init_Data and spawned as OBJ_OTHER_PLAYER. Both paths resolve the role base ID from the
 * occupation table and give up if the role row is missing.
 */
using Games.LogicObj;
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;
using System;

public class GCCreatePlayerHandler
{
    public static void Execute(object msg)
    {
        GC_CREATE_PLAYER data = msg as GC_CREATE_PLAYER;

        if (data == null)
        {
            return;
        }

        // The position is only used for the debug log lines in both branches.
        Vector3 position = new Vector3(data.posX, data.posY, data.posZ);

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;

        // Both IDs must match the cache written on scene entry; a match on server ID alone in
        // another scene class falls to the other-player branch.
        if (playerData.EnterSceneCache.EnterSceneServerID == data.serverId &&
            playerData.EnterSceneCache.EnterSceneSceneID == data.sceneClass)
        {
            // Falls back to role base 1 when the occupation row for nMenPai is missing; if even
            // that role row is missing, nothing is written at all.
            int roleBaseId = 1;
            Tab_OccupationBase tab_Menpai = DataInstance<Tab_OccupationBase>.Instance.GetDataById(data.nMenPai);
            if (tab_Menpai != null)
            {
                roleBaseId = tab_Menpai.RoleBaseId;
            }
            Tab_RoleBaseAttr tab_RoleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseId);
            if (tab_RoleBase == null)
            {
                return;
            }

            PlayerPreferenceData.RoleName = data.name;

            playerData.MainPlayerBaseAttr.RoleBaseID = roleBaseId;
            playerData.MainPlayerBaseAttr.RoleName = data.name;

            playerData.EnterSceneCache.Die = data.isDie;
            playerData.EnterSceneCache.EnterSceneRoleBaseID = roleBaseId;
            playerData.EnterSceneCache.Guid = data.guid;
            GameManager.Instance.PlayerDataPool.AttrData.MenPai = data.nMenPai;
            GameManager.Instance.PlayerDataPool.AttrData.Sex = data.Sex;
            playerData.EnterSceneCache.ShowStarSoul = data.ShowStarSoulModelIndex;

            playerData.EnterSceneCache.MaiDianShowStarSoul = data.LingJiang;

            playerData.EnterSceneCache.ShowWarPet = data.ShowWarPetGuid;
            playerData.EnterSceneCache.XingHunId = data.XingHunSelectId;

            playerData.EnterSceneCache.ShouHuId = data.ShouHuId;
            playerData.m_nPkModle = data.PKModle;

            // A missing mount ID is stored as -1, so a mount from an earlier message does not
            // persist.
            if (data.MountIDSpecified)
            {
                playerData.m_MountId = data.MountID;
            }
            else
            {
                playerData.m_MountId = -1;
            }

            // Unlike the mount, the LingGang values are left at their previous contents when
            // absent.
            if (data.LingGangStepLevelSpecified)
            {
                playerData.EnterSceneCache.LingGangStepLevel = data.LingGangStepLevel;
            }
            if (data.IsLingGangValueCDSpecified)
            {
                playerData.EnterSceneCache.IsLingGangValueCD = data.IsLingGangValueCD;
            }
            playerData.MainPlayerBaseAttr.MoveSpeed = data.MoveSpeed;

            playerData.MainPlayerBaseAttr.Force = data.nCamp;

            playerData.AttrData.Level = data.nLevel;

            PlayerPreferenceData.LastLevel = data.nLevel;
            playerData.EnterSceneCache.EnterSceneCharModelID = data.ClothModelID;
            playerData.EnterSceneCache.WeaponModelID = data.WeaponModelID;
            playerData.EnterSceneCache.HairModelID = data.HairModelID;
            playerData.EnterSceneCache.AvatarColorList = data.AvatarColorInfo;

            playerData.VipCost = data.VipCost;

            playerData.EnterSceneCache.Level = data.nLevel;
            playerData.EnterSceneCache.FaceDir = data.facedir;

            playerData.RealmData.BigLevel = (eBigLevel)data.realmBigLevel;
            playerData.RealmData.SmallLevel = (eSmallLevel)data.realmSmallLevel;

            playerData.WingData.WingId = data.WingId;
            playerData.HonorData.CurrentTitleId = data.TitleId;

            playerData.FlyData.Init(data);
            playerData.GuildName = data.GuildName;
            playerData.GuildPosition = data.GuildPosition;
            playerData.PvpCamp = data.PvpCamp;

            playerData.EnterSceneCache.MainBindType = (EObjBindType)data.bindType;
            playerData.EnterSceneCache.MainBindParent = data.bindparent;
            // The list is cleared and then refilled by the loop below with only the entries
            // actually sent, up to four, with no -1 padding.
            playerData.EnterSceneCache.MainBindChildren.Clear();
            playerData.EnterSceneCache.ActiveBloodAwakeId = data.ActiveBloodAwakenId;
            playerData.PartnerGuid = data.PartnerGuid;
            playerData.PartnerName = data.PartnerName;
            playerData.PartnerDate = data.PartnerDate;
            playerData.PartnerMenPai = data.PartnerMenpai;
            playerData.EnterSceneCache.ChangeJobLevel = data.ChangeJobLevel;
            playerData.EnterSceneCache.ExtraTitleID = data.FreeVipLevel;
            for (int i = 0; i < 4; ++i)
            {
                if (i < data.bindchildren.Count)
                {
                    playerData.EnterSceneCache.MainBindChildren.Add(data.bindchildren[i]);
                }
            }

            playerData.BianShenId = data.BianShenId;
            // The transform skill list is replaced only when isUseSkillList is set; otherwise the
            // previous list stays as it was.
            if (data.isUseSkillList)
            {
                GameManager.gameManager.PlayerDataPool.BianShenSkillList.Clear();
                for (int i = 0; i < data.OwnSkills.Count; ++i)
                {
                    GameManager.gameManager.PlayerDataPool.BianShenSkillList.Add(data.OwnSkills[i].ExId);
                }
            }

            playerData.MainPlayerBaseAttr.ServerName = data.ServerName;
            playerData.MainPlayerBaseAttr.IsInOtherWorld = data.IsInOtherWorld;
            playerData.BattleCamp = data.BattleCamp;
            playerData.QXSubmitType = data.SubmitType;


            // Logs only in development builds or in the editor.
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.DebugLog("Create MainPlayer Position : " + position.ToString());
            }

            //EnterScene
            if (GameManager.gameManager.RunningScene == GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneSceneID
                && GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID != -1
                && GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneRoleBaseID != -1
                && GameManager.gameManager.RunningScene != (int)GameDefine_Globe.SCENE_DEFINE.SCENE_NONE)
            {
                // Runs only when the running scene equals the cached scene, both cached server and
                // role base IDs are not -1, and the scene is not SCENE_NONE. Otherwise the data
                // stays cached without the object being created here.
                ObjManager.GetInstance().CreateMainPlayer();

                // Only the year, month and day are compared below, so LoginTime is reset to the
                // current server time when the calendar day differs, not on every entry.
                DateTime LoginDate = new DateTime(GameManager.gameManager.PlayerDataPool.LoginTime * 10000);
                DateTime curDate = ServerTimeHelper.GetCurDateTime();
                if ((LoginDate.Year != curDate.Year) || (LoginDate.Month != curDate.Month) || (LoginDate.Day != curDate.Day))
                {
                    GameManager.gameManager.PlayerDataPool.LoginTime = ServerTimeHelper.CurServerTime;
                }

                LoginData loginData = GameManager.gameManager.m_LoginData;
                // After a successful main-player creation, the account is flagged as saved.
                if (loginData.AccData.m_bIsSavedAccount == false)
                {
                    loginData.AccData.m_bIsSavedAccount = true;
                }
            }
            // While the loading window is still up, further network message processing is held
            // off.
            if (LoadingWindow.IsLoading)
            {
                NetworkSystem.Instance.CanProcessMsg = false;
            }
            // The red-point check runs on every main-player message, whether or not the object was
            // created above.
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
        else
        {
            // Other players are spawned only for the scene that is actually running; messages for
            // another scene class are ignored.
            if (GameManager.gameManager.RunningScene != data.sceneClass)
            {
                return;
            }
            // An existing object with this server ID is not updated or replaced.
            if (ObjManager.Instance.IsObjExist(data.serverId))
            {
                return;
            }

            Obj_Init_Data initData = new Obj_Init_Data();

            int roleBaseId = 1;
            Tab_OccupationBase tab_Menpai = DataInstance<Tab_OccupationBase>.Instance.GetDataById(data.nMenPai);
            if (tab_Menpai != null)
            {
                roleBaseId = tab_Menpai.RoleBaseId;
            }
            Tab_RoleBaseAttr tab_RoleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseId);
            if (tab_RoleBase == null)
            {
                return;
            }

            initData.m_ServerID = data.serverId;
            initData.m_Guid = data.guid;
            initData.m_fX = data.posX;
            // Only X and Z are set; m_fY keeps its default.
            initData.m_fZ = data.posZ;
            initData.m_RoleBaseID = roleBaseId;
            initData.m_FlyData.Init(data);
            initData.m_nShowStarSoul = data.ShowStarSoulModelIndex;
            // The other-player path reads ShowWarPetId, while the main-player path reads
            // ShowWarPetGuid.
            initData.m_nShowWarPet = data.ShowWarPetId;
            initData.m_nXingHunId = data.XingHunSelectId;
            initData.m_KneadfaceData = data.KneadFaceFinalData;
            initData.m_StrName = data.name;
            initData.m_nMenPai = data.nMenPai;
            initData.m_Sex = data.Sex;
            initData.m_nLevel = data.nLevel;
            initData.m_CurTitleID = data.CurTitleID;
            initData.m_IsDie = data.isDie;
            if (data.MountIDSpecified)
            {
                initData.m_MountID = data.MountID;
            }
            else
            {
                initData.m_MountID = -1;
            }
            if (data.IsLingGangValueCDSpecified)
            {
                initData.m_bIsLingGangValueCD = data.IsLingGangValueCD;
            }

            if (data.LingGangStepLevelSpecified)
            {
                initData.m_nLingGangStepLevel = data.LingGangStepLevel;
            }

            initData.m_PkModel = data.PKModle;
            initData.m_MoveSpeed = data.MoveSpeed;
            initData.m_fDir = data.facedir;
            initData.m_bIsWildEnemyForMainPlayer = data.isEnemy2Self;

            initData.m_nOtherVipCost = data.VipCost;

            initData.m_BindType = (EObjBindType)data.bindType;
            initData.m_BindParent = data.bindparent;
            initData.m_Force = data.nCamp;
            initData.m_BindChildren.Clear();
            initData.m_bigLevel = (eBigLevel)data.realmBigLevel;
            initData.m_smallLevel = (eSmallLevel)data.realmSmallLevel;
            initData.m_wingId = data.WingId;
            initData.m_CurTitleID = data.TitleId;
            initData.m_CharModelID = data.ClothModelID;
            initData.m_WeaponModelID = data.WeaponModelID;
            initData.m_HairModelID = data.HairModelID;
            initData.m_AvatarColorList = data.AvatarColorInfo;
            initData.ActiveBloodAwakenId = data.ActiveBloodAwakenId;

            initData.m_BianShenId = data.BianShenId;

            // Unlike the NPC handler, a target of exactly (0, 0) is treated as "no target", so the
            // player is not marked as moving toward the origin.
            if (data.MoveTargetPosXSpecified && data.MoveTargetPosZSpecified)
            {
                if (!(data.MoveTargetPosX == 0 && data.MoveTargetPosZ == 0))
                {
                    initData.m_bIsMoving = true;
                    initData.m_TargetMovePos = new Vector3(data.MoveTargetPosX, 0, data.MoveTargetPosZ);
                }
            }

            // Pads to exactly four bind children with -1 for empty slots, matching the NPC handler
            // and unlike the main-player branch.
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

            // Team, guild, PvP camp and the other Specified-guarded fields below keep their
            // defaults when absent from the message.
            if (data.TeamIdSpecified)
                initData.m_nTeamId = data.TeamId;

            if (data.InTeamShipNotCanAttackedSpecified)
            {
                initData.m_bInTeamShipNotCanAttaked = data.InTeamShipNotCanAttacked;
            }

            if (data.TeamShipIdSpecified)
            {
                initData.m_nTeamShipId = data.TeamShipId;
            }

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

            if (data.PkValueSpecified)
            {
                initData.m_nPkValue = data.PkValue;
            }

            if (data.GuildGuidSpecified)
            {
                initData.m_GuildGuid = data.GuildGuid;
            }


            if (data.GuildNameSpecified)
            {
                initData.m_GuildName = data.GuildName;
            }

            if (data.GuildPositionSpecified)
            {
                initData.m_GuildPosition = data.GuildPosition;
            }

            if (data.CombatStateSpecified)
            {
                initData.CombatState = (ECombatState)data.CombatState;
            }

            if (data.PvpCampSpecified)
            {
                initData.m_PvpCamp = data.PvpCamp;
            }

            initData.m_PartnerName = data.PartnerName;
            initData.m_PartnerGuid = data.PartnerGuid;
            initData.m_ChangeJobLevel = data.ChangeJobLevel;
            initData.m_nShouHuId = data.ShouHuId;

            initData.m_nStarCount = data.StarCount;
            initData.m_ServerName = data.ServerName;
            initData.IsInOtherWorld = data.IsInOtherWorld;
            initData.m_BattleCamp = data.BattleCamp;
            initData.m_QXSubmitType = data.SubmitType;
            
            if (data.ActivityAvatarIdSpecified)
            {
                initData.m_nActivityAvatarId = data.ActivityAvatarId;
            }
            
            if (data.RuleAuraSpecified)
            {
                initData.m_GZLYEffectId = data.RuleAura;
            }
            if (data.LongHunSpecified)
            {
                initData.m_LongHunEffectId = data.LongHun;
            }
            
            initData.m_ExtraTitleID = data.FreeVipLevel;
            
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.DebugLog("Create OtherPlayer Position : " + position.ToString());
            }

            // Creation comes last, once every field has been set.
            ObjManager.GetInstance().NewCharacterObj(GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER, initData);
        }
    }
}
