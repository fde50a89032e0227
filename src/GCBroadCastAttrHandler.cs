/*
 * Execute finds the character in the scene. If it is absent, UpdateQueuedInitData writes the
 * values into the create data of an object that is still waiting to be shown. Otherwise each
 * specified member is applied in turn. Model, weapon, hair, transformation and avatar colour
 * changes only set a flag, so the model reloads once after all of them. Guild members are stored
 * only on the queued path. For the main player, the transformation id is also mirrored into
 * PlayerData.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// The server broadcasts a change of a scene object's shown state (each member optional): death
/// and relive, move speed, combat state, model, weapon, hair, wing, pose, bind parent, shape
/// change, team and team ship, PK value, blood awakening, job level, shown star soul, xing hun and
/// war pet, jump, ling gang cooldown, stun, freeze, confinement, school, sex and avatar colours.
/// An object still queued for creation takes the values into its create data instead.
/// </summary>
public class GCBroadCastAttrHandler
{
    public static void Execute(object msg)
    {
        GC_BroadCastAttr vMsg = msg as GC_BroadCastAttr;
        // Without ObjId no object can be found, so the message is dropped.
        if (vMsg == null || !vMsg.ObjIdSpecified)
        {
            return;
        }

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (character == null)
        {
            // If the object is neither in the scene nor queued, the message has no effect.
            UpdateQueuedInitData(vMsg);
            return;
        }

        // A message that changes both weapon and hair reloads the model once, not twice.
        bool bReloadModel = false;

        if (vMsg.IsDieSpecified && vMsg.IsDie)
        {
            // The killer flag is true only when a positive killer id is given.
            character.OnDie(vMsg.KillerObjIdSpecified && vMsg.KillerObjId > 0);
        }
        // The dead check runs after the die step, so relive acts on whatever state OnDie left.
        if (vMsg.IsReLiveSpecified && vMsg.IsReLive && character.IsDie())
        {
            character.OnRelife();
        }
        if (vMsg.MoveSpeedSpecified)
        {
            character.OnMoveSpeedChange(vMsg.MoveSpeed);
        }
        if (vMsg.CombatStateSpecified)
        {
            character.CombatState = (ECombatState)vMsg.CombatState;
        }
        // Negative model ids are ignored. Equal ids are skipped, so an unchanged value triggers no
        // reload.
        if (vMsg.ModleIdSpecified && vMsg.ModleId >= 0 && vMsg.ModleId != character.ModelID)
        {
            character.ModelID = vMsg.ModleId;
            bReloadModel = true;
        }
        if (vMsg.WeaponIdSpecified && vMsg.WeaponId != character.CurWeaponModelID)
        {
            character.CurWeaponModelID = vMsg.WeaponId;
            bReloadModel = true;
        }
        if (vMsg.HairIdSpecified && vMsg.HairId != character.CurHairModelID)
        {
            character.CurHairModelID = vMsg.HairId;
            bReloadModel = true;
        }
        if (vMsg.BianShenIdSpecified && vMsg.BianShenId != character.BianShenId)
        {
            character.BianShenId = vMsg.BianShenId;
            bReloadModel = true;
        }
        if (vMsg.AvatarColorChangeSpecified && vMsg.AvatarColorChange)
        {
            // The list is copied, so the character does not share the message's list.
            character.AvatarColorInfos = new List<AvatarColorInfo>(vMsg.AvatarColorInfo);
            bReloadModel = true;
        }
        if (bReloadModel)
        {
            character.ReloadCharModel();
        }

        // The wing is applied after the reload. Only other players load a wing model here; other
        // characters only get the attribute.
        if (vMsg.WingIdSpecified)
        {
            if (character.BaseAttr != null)
            {
                character.BaseAttr.WingId = vMsg.WingId;
            }
            Obj_OtherPlayer player = character as Obj_OtherPlayer;
            if (player != null)
            {
                player.LoadWing(vMsg.WingId);
            }
        }
        if (vMsg.PoseIdSpecified && vMsg.PoseId > 0)
        {
            character.PlayPose(DataInstance<Tab_PoseBase>.Instance.GetDataById(vMsg.PoseId));
        }
        if (vMsg.BindParentSpecified)
        {
            // A bind parent of 0 or less releases a bound character at its current position before
            // the new value is stored.
            if (vMsg.BindParent <= 0 && character.IsInBind)
            {
                character.OnUnBindOpt(character.Position);
            }
            character.BindParent = vMsg.BindParent;
        }
        if (vMsg.TeamIdSpecified)
        {
            character.TeamId = vMsg.TeamId;
        }
        if (vMsg.BoardTeamShipIdSpecified)
        {
            character.TeamShipId = vMsg.BoardTeamShipId;
        }
        // The PK value and job level need BaseAttr and are dropped without it. The PK model update
        // reads the value just stored.
        if (vMsg.PkValueSpecified && character.BaseAttr != null)
        {
            character.BaseAttr.PkValue = vMsg.PkValue;
            character.OptChangPKModle();
        }
        if (vMsg.ActiveBloodAwakenIdSpecified)
        {
            character.OnBloodAwaken(vMsg.ActiveBloodAwakenId);
        }
        if (vMsg.ChangeJobLevelSpecified && character.BaseAttr != null)
        {
            character.BaseAttr.ChangeJobLevel = vMsg.ChangeJobLevel;
        }
        if (vMsg.ShowStarSoulIdSpecified)
        {
            character.ShowStarSoulId = vMsg.ShowStarSoulId;
        }
        if (vMsg.XingHunSelectIdSpecified)
        {
            character.XingHunSelectId = vMsg.XingHunSelectId;
        }
        if (vMsg.ShowWarPetGuidSpecified)
        {
            character.ShowWarPetId = vMsg.ShowWarPetGuid;
        }
        if (vMsg.MenpaiSpecified)
        {
            character.MenPai = vMsg.Menpai;
        }
        if (vMsg.SexSpecified)
        {
            character.Sex = vMsg.Sex;
        }
        if (vMsg.IsLingGangCDSpecified)
        {
            character.SetLingGangValueCDState(vMsg.IsLingGangCD);
        }
        if (vMsg.IsStunSpecified)
        {
            character.m_IsStun = vMsg.IsStun;
        }
        if (vMsg.IsFrozenSpecified)
        {
            character.m_IsFrozen = vMsg.IsFrozen;
        }
        if (vMsg.ConfinementSpecified)
        {
            character.IsImprisoned = vMsg.Confinement;
        }
        // Movement stops only after both flags are stored. A message that only clears stun or
        // freeze does not restart movement.
        if ((vMsg.IsStunSpecified && vMsg.IsStun) || (vMsg.IsFrozenSpecified && vMsg.IsFrozen))
        {
            character.StopMove();
        }
        if (vMsg.IsJumpSpecified && vMsg.IsJump)
        {
            character.PlayJumpAnim();
        }

        // Only the main player copies the transformation id into PlayerData and fires the star
        // soul refresh.
        Obj_MainPlayer mainPlayer = character as Obj_MainPlayer;
        if (mainPlayer != null && vMsg.BianShenIdSpecified)
        {
            GameManager.gameManager.PlayerDataPool.BianShenId = vMsg.BianShenId;
        }
        if (mainPlayer != null && vMsg.ShowStarSoulIdSpecified)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowStarSoul);
        }
    }

    /// <summary>The object is queued but not created yet: the values go into its create data.</summary>
    private static void UpdateQueuedInitData(GC_BroadCastAttr vMsg)
    {
        Obj_Init_Data initData = Singleton<ObjManager>.Instance.GetInitDataFromShowingNpc(vMsg.ObjId);
        if (initData == null)
        {
            return;
        }
        // In queued data, IsDie false clears death too, unlike the live path, which reacts only to
        // true. Relive then forces alive.
        if (vMsg.IsDieSpecified)
        {
            initData.m_IsDie = vMsg.IsDie;
        }
        if (vMsg.IsReLiveSpecified && vMsg.IsReLive)
        {
            initData.m_IsDie = false;
        }
        if (vMsg.MoveSpeedSpecified)
        {
            initData.m_MoveSpeed = vMsg.MoveSpeed;
        }
        if (vMsg.CombatStateSpecified)
        {
            initData.CombatState = (ECombatState)vMsg.CombatState;
        }
        if (vMsg.ModleIdSpecified && vMsg.ModleId >= 0)
        {
            initData.m_CharModelID = vMsg.ModleId;
        }
        // Unlike the live path, weapon, hair and transformation ids are stored here without
        // comparing to the current value.
        if (vMsg.WeaponIdSpecified)
        {
            initData.m_WeaponModelID = vMsg.WeaponId;
        }
        if (vMsg.HairIdSpecified)
        {
            initData.m_HairModelID = vMsg.HairId;
        }
        if (vMsg.BianShenIdSpecified)
        {
            initData.m_BianShenId = vMsg.BianShenId;
        }
        if (vMsg.BindParentSpecified)
        {
            initData.m_BindParent = vMsg.BindParent;
        }
        if (vMsg.TeamIdSpecified)
        {
            initData.m_nTeamId = vMsg.TeamId;
        }
        if (vMsg.BoardTeamShipIdSpecified)
        {
            initData.m_nTeamShipId = vMsg.BoardTeamShipId;
        }
        if (vMsg.PkValueSpecified)
        {
            initData.m_nPkValue = vMsg.PkValue;
        }
        if (vMsg.WingIdSpecified)
        {
            initData.m_wingId = vMsg.WingId;
        }
        // Guild guid, name and position are applied only to queued data; the live path leaves them
        // unchanged.
        if (vMsg.GuildGuidSpecified)
        {
            initData.m_GuildGuid = vMsg.GuildGuid;
        }
        if (vMsg.GuildNameSpecified)
        {
            initData.m_GuildName = vMsg.GuildName;
        }
        if (vMsg.GuildPositionSpecified)
        {
            initData.m_GuildPosition = vMsg.GuildPosition;
        }
    }
}
