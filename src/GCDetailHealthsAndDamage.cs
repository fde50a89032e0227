/*
 * Handles a server report of one HP change on a character in the scene. It picks a damage-board
 * style, updates HP and UI state, resolves the skill's display name and shows the floating number.
 * When the receiver is the main player, the change is applied to PlayerDataPool.AttrData, with a
 * revive path at full HP and clamping to 0..MaxHP, and the attacker may become the selected or
 * focused target. A damage-type chain then overrides the style, and NPC receivers get a local HP
 * update and a hit animation. A multi-hit message is split into one immediate board plus delayed
 * boards spaced by m_fInterval.
 */
using UnityEngine;
using Garrevex;
using Games.ImpactModle;
using Games.LogicObj;
using Games.GlobeDefine;

public class GCDetailHealthsAndDamage
{
    public static void Execute(object msg)
    {
        var rMsg = msg as GC_DetailHealsAndDamages;
        if (rMsg == null)
        {
            return;
        }

        // hp is a signed delta: zero or negative is handled as damage throughout, positive as
        // healing.
        var hp = rMsg.m_lHpModification;
        // If the receiver is not found in the scene, the whole message is dropped, including the
        // main player's HP bookkeeping further down.
        var recieveTarget = Singleton<ObjManager>.Instance.FindObjCharacterInScene(rMsg.m_nReceiverId);
        if (recieveTarget == null)
        {
            return;
        }

        // Default board style. The branches below overwrite it in order, so later assignments win:
        // the WELTATRO_SWORN choice only survives if nothing later replaces it.
        GameDefine_Globe.DAMAGEBOARD_TYPE damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.TARGET_HPDOWN_PLAYER;
        //伤害来源
        string fromName = null;

        if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_SWORN)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.Tower_Damage;
        }

        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        // The main player is recognised by comparing its ServerID with the receiver id from the
        // message, not by comparing it with the found object.
        if (mainPlayer != null && mainPlayer.ServerID == rMsg.m_nReceiverId)
        {
            //血量变化
            if (hp <= 0L)
            {
                //显示数跳字
                damageBoardType = rMsg.m_bCritical
                    ? GameDefine_Globe.DAMAGEBOARD_TYPE.TARGET_ATTACK_BAOJI
                    : GameDefine_Globe.DAMAGEBOARD_TYPE.TARGET_HPDOWN_PLAYER;
                // A critical hit outranks the HuiXin flag: a crit that is also HuiXin still shows
                // TARGET_ATTACK_BAOJI, and HUIXIN appears only for a non-critical HuiXin hit.
                if (!rMsg.m_bCritical && rMsg.m_IsHuiXin)
                {
                    damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.TARGET_ATTACK_HUIXIN;
                }
            }
            else
            {
                //显示数跳字
                damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.PLAYER_HP_UP;
            }

            var playerDataPool = GameManager.gameManager.PlayerDataPool;
            // The local HP is adjusted by the delta rather than set, so CurHp 50 with hp -80 gives
            // -30 before the checks below.
            playerDataPool.AttrData.CurHp += hp;
            // When the delta takes HP to zero or below, the client impact list is scanned. Any
            // impact whose Tab_Impact row has LogicID 25 and first parameter 3 pins CurHp at 1, so
            // the clamp to 0 below does not fire.
            if (playerDataPool.AttrData.CurHp <= 0)
            {
                //检查是否存在无敌
                for (int i = 0; i < playerDataPool.ClientImpactInfo.Count; ++i)
                {
                    var info = playerDataPool.ClientImpactInfo[i];
                    var impact = DataInstance<Tab_Impact>.Instance.GetDataById(info.ImpactId);
                    if (impact != null && impact.LogicID == 25 && impact.ParamValue_List[0] == 3)
                    {
                        playerDataPool.AttrData.CurHp = 1;
                    }
                }
            }

            // This full-HP check runs before the upper clamp, so it matches only when the sum
            // lands exactly on MaxHP. For example, healing 200 from 900 with MaxHP 1000 gives
            // 1100, skips these steps, and is then clamped to 1000.
            if (playerDataPool.AttrData.CurHp == playerDataPool.AttrData.MaxHP)
            {
                // Reaching full HP clears the dead flag and returns a corpse animation state to
                // normal.
                recieveTarget.SetDie(false);
                if (recieveTarget.CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE)
                {
                    recieveTarget.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
                }
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 0);
            }

            if (GameManager.gameManager.PlayerDataPool.AttrData.CurHp > GameManager.gameManager.PlayerDataPool.AttrData.MaxHP)
            {
                GameManager.gameManager.PlayerDataPool.AttrData.CurHp = GameManager.gameManager.PlayerDataPool.AttrData.MaxHP;
            }
            if (GameManager.gameManager.PlayerDataPool.AttrData.CurHp <= 0)
            {
                GameManager.gameManager.PlayerDataPool.AttrData.CurHp = 0;
            }

            // Fired after both clamps, so listeners read a value within 0..MaxHP.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);

            // Only damage with a known sender reacts here. The attacker becomes the selected
            // target when nothing is selected and the attacker is not the main player itself.
            if (hp <= 0L && rMsg.m_nSenderIdSpecified)
            {
                var sender = Singleton<ObjManager>.Instance.FindObjCharacterInScene(rMsg.m_nSenderId);
                if (sender != null)
                {
                    if (sender != mainPlayer.SelectTarget && sender != mainPlayer && mainPlayer.SelectTarget == null)
                    {
                        mainPlayer.OnSelectTarget(sender);
                    }

                    if (sender.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                    {
                        // The cast result is not null-checked, so this relies on OBJ_OTHER_PLAYER
                        // always being an Obj_OtherPlayer. With no focus set, the attacker becomes
                        // the focus.
                        var otherPlayer = sender as Obj_OtherPlayer;
                        var focusPlayer = GameManager.gameManager.PlayerDataPool.FocusOtherPlayer;
                        // An attacking other player replaces the focus when there is none or when
                        // its Level is strictly higher. An attacker of equal level leaves the
                        // current focus in place.
                        if (focusPlayer == null || otherPlayer.Level > focusPlayer.Level)
                        {
                            GameManager.gameManager.PlayerDataPool.FocusOtherPlayer = otherPlayer;
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowFocusOtherPlayer, true);
                        }
                    }
                }
            }

            // Team info is refreshed for any nonzero change, whether damage or heal.
            if (hp != 0)
            {
                mainPlayer.UpdatePlayerTeamInfo(false);
            }
        }
        else
        {
            //非玩家被扣血
            damageBoardType = rMsg.m_bCritical ? GameDefine_Globe.DAMAGEBOARD_TYPE.PLAYER_ATTACK_BAOJI : GameDefine_Globe.DAMAGEBOARD_TYPE.PLAYER_ATTACK;
            // This keeps the same precedence as the main-player case, using the PLAYER_ATTACK
            // styles. Positive hp also lands in this branch, so heals on other characters get
            // attack styles here.
            if (!rMsg.m_bCritical && rMsg.m_IsHuiXin)
            {
                damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.PLAYER_ATTACK_HUIXIN;
            }
        }

        // Special damage sources override whatever the crit and HuiXin logic chose. The types are
        // mutually exclusive, and only WELTATRO_PET_CHAT still tells critical hits apart.
        if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_SHENJI_DAMAGE)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.STARSOUL_DAMAGE;
        }
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_GUANGSHEN_DAMAGE)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.Artifact_DAMAGE;
        }
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_BLOOD)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.BLOOD_DAMAGE;
        }
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_TIANFU)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.ELME_DAMAGE;
        }
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_Shenling)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.SHENGLING_DAMAGE;
        }
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_SHIELD)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.SHIELD_SKILL;
        }
        //狐仙技能
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_SPECIAL_SKILL_NUMERIC)
        {
            damageBoardType = GameDefine_Globe.DAMAGEBOARD_TYPE.FOX_SPECIAL_SKILL;
        }
        else if (rMsg.m_nDamageType == (int)WELTATROOperateType.WELTATRO_PET_CHAT)
        {
            damageBoardType = rMsg.m_bCritical
                ? GameDefine_Globe.DAMAGEBOARD_TYPE.WarPetSkill_Crit
                : GameDefine_Globe.DAMAGEBOARD_TYPE.WarPetSkill;
        }

        if (rMsg.m_skillIdSpecified)
        {
            // The lookup falls through four skill tables in order and keeps the first non-null
            // Name. If nothing matches, or the message has no skill id, fromName stays null.
            fromName = DataInstance<Tab_SkillBase>.Instance.GetDataById(rMsg.m_skillId)?.Name;
            // 被动
            if (fromName == null)
            {
                fromName = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(rMsg.m_skillId)?.Name;
            }
            // 神魔录
            if (fromName == null)
            {
                fromName = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(rMsg.m_skillId)?.Name;
            }
            // 神魔录被动
            if (fromName == null)
            {
                fromName = DataInstance<Tab_SkillEx>.Instance.GetDataById(rMsg.m_skillId)?.Name;
            }
        }

        if (recieveTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
        {
            var character = recieveTarget as Obj_NPC;
            if (character != null)
            {
                // When another object is selected, this NPC's HP is applied locally and its head
                // bar is shown. When this NPC is itself the selected target, CurHp is not changed
                // here; the target-sync handlers write it from their own messages.
                if (Singleton<ObjManager>.Instance.MainPlayer.SelectTarget != null)
                {
                    if (Singleton<ObjManager>.Instance.MainPlayer.SelectTarget != recieveTarget)
                    {
                        recieveTarget.BaseAttr.OldHp = recieveTarget.BaseAttr.CurHp;
                        recieveTarget.BaseAttr.CurHp += hp;
                        if (recieveTarget.BaseAttr.CurHp <= 0)
                        {
                            recieveTarget.BaseAttr.CurHp = 0;
                        }
                        if (character.NPCHeadInfo != null)
                        {
                            character.NPCHeadInfo.ShowBlood();
                        }
                    }
                }
                else
                {
                    // With nothing selected, the HP is still applied, but the head bar is not
                    // shown.
                    recieveTarget.BaseAttr.OldHp = recieveTarget.BaseAttr.CurHp;
                    recieveTarget.BaseAttr.CurHp += hp;
                    if (recieveTarget.BaseAttr.CurHp <= 0)
                    {
                        recieveTarget.BaseAttr.CurHp = 0;
                    }
                }

                // The hit animation is forced for every NpcType except 2 and 3.
                if (character.RoleBaseData != null)
                {
                    //播放受击动作，1=无战斗1武器，2=无战斗2武器，3=战斗2武器npc，4=战斗1武器
                    if (character.RoleBaseData.NpcType != 3 && character.RoleBaseData.NpcType != 2)
                    {
                        recieveTarget.ForceSetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_HIT);
                    }
                }
            }
        }
        //其他玩家
        else if (recieveTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER
        && GameManager.gameManager.RunningScene == (int)ENUM_SCENEID.ENUM_CRAZY_JUMP
        && recieveTarget is Obj_OtherPlayer)
        {
            // 血量变化通知
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChickenLittleHp_Other, rMsg.m_nReceiverId, rMsg.m_nowHp, recieveTarget.BaseAttr.HpMax);
        }

        var absValue = System.Math.Abs(hp);
        // A count of 1 or less shows the full amount once, which also keeps a zero or negative
        // count away from the division.
        if (rMsg.m_nCount <= 1)
        {
            recieveTarget.ShowDamageBoard(damageBoardType, absValue, fromName, senderId: rMsg.m_nSenderId, skillId: rMsg.m_skillId);
        }
        else
        {
            // For example, hp -300 with count 3 and interval 0.2 shows 100 now, then 100 at 0.2
            // and at 0.4 with hit indices 1 and 2.
            var finalAvgValue = absValue / rMsg.m_nCount;
            var finalInterval = (float)rMsg.m_fInterval;
            recieveTarget.ShowDamageBoard(damageBoardType, finalAvgValue, fromName, senderId: rMsg.m_nSenderId, skillId: rMsg.m_skillId);
            for (var i = 1; i < rMsg.m_nCount; i++)
            {
                recieveTarget.ShowDamageBoardDelay(damageBoardType, finalAvgValue, finalInterval * i, i, rMsg.m_nSenderId, rMsg.m_skillId);
            }
        }
    }
}
