/*
 * Handles the main player's combat on the client: it picks skill targets from the object pool,
 * cycles through targets, and turns a queued skill into either a walk into range or a skill-use
 * message to the server. OnEnterCombat is the central path. It validates CurUseSkillId, may
 * retarget through SelectSkillTarget, moves toward a target that is too far, then calls
 * RequestStopMove and ActiveSkill. ActiveSkill sends CG_SKILL_USE only when UseSkillCheck passes,
 * and it stamps _lastSendSkillTime, which the next check reads to throttle sends. Target cycling
 * keeps state across calls through the HasSelected flag on each candidate object. The rest covers
 * jump presentation, shadows, camera animations, temporary skills and entry into auto combat.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Garrevex;
using Games.SkillModle;
using Games.GlobeDefine;

namespace Games.LogicObj
{
    /// <summary>
    /// 主角，主玩家控制的角色
    /// </summary>
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        public bool IsBloodAwake { get; set; }

        /// <summary>
        /// Uses the same filters as SelectSkillTarget, but also skips the object whose ServerID is
        /// oldTargetObjId. It returns true at the first candidate that is both within 25 and
        /// strictly closer than oldTargetDistance, so it answers yes or no and does not look for
        /// the nearest one. For example, with oldTargetDistance 10, a candidate at 12 is passed
        /// over and one at 8 returns true. Missing table rows, or a skill that needs no target,
        /// give false.
        /// </summary>
        private bool IsExistNearerCanSelectOtherPlayer(int targetSkillId, int oldTargetObjId, float oldTargetDistance)
        {
            var SkillExinfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(targetSkillId);
            if (SkillExinfo == null)
                return false;
            var SkillBaseinfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(SkillExinfo.BaseId);
            if (SkillBaseinfo == null)
                return false;
            if (!IsSkillNeedSelectTar(SkillBaseinfo, SkillExinfo))
                return false;

            int nSceneId = GameManager.gameManager.m_RunningScene;
            int nPkModelId = GameManager.gameManager.PlayerDataPool.EnterSceneCache.m_PkModelId;
            int nMenForce = BaseAttr.m_nForce;


            // Fixed search radius; it matches the default starting distance in SelectSkillTarget.
            const float range = 25;

            var objlist = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (var i = 0; i < objlist.Count; i++)
            {
                // Pool entries can be null or belong to inactive GameObjects; both are ignored
                // before any cast.
                if (objlist[i] == null || !objlist[i].gameObject.activeSelf)
                    continue;

                var obj = objlist[i] as Obj_Character;
                if (obj == null || obj.IsDie() || obj.ServerID == oldTargetObjId)
                    continue;
                // The player itself counts as a candidate only when the skill's TargetType has the
                // Self bit and SelLogic is ALL. For example, a Self skill whose SelLogic is not
                // ALL skips the player.
                if (((SkillBaseinfo.TargetType & (int)TargetType.Self) == 0 || SkillBaseinfo.SelLogic != (int)TargetSelectType.ALL) &&
                    obj.ServerID == ServerID)
                    continue;
                if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    // Other players flagged m_bInTeamShipNotCanAttacked are never candidates.
                    var otherplayer = obj as Obj_OtherPlayer;
                    if (otherplayer != null && otherplayer.m_bInTeamShipNotCanAttacked == true)
                        continue;
                }
                if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    // NPCs whose force equals OBJ_FORCE_SRC_TEAM are excluded whatever their
                    // reputation.
                    if (obj.BaseAttr.Force == (int)GameDefine_Globe.OBJ_FORCE.OBJ_FORCE_SRC_TEAM)
                        continue;
                    if (nSceneId == 1350)//皓月城不能打狩猎区NPC
                    {
                        Tab_RoleBaseAttr baseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj.BaseAttr.RoleBaseID);
                        if (baseData != null && baseData.NpcType == (int)GameDefine_Globe.NPC_TYPE.NPCT_HUNTING)
                            continue;
                    }
                }
                if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_FELLOW)
                    continue;//宠物和灵兽不选。
                // Reputation is judged against the running scene, the cached PK mode and the
                // player's own force. The same object can therefore change class when the PK mode
                // changes.
                var objReputation = Reputation.GetObjReputionType(obj, nSceneId, nPkModelId, nMenForce);
                // A skill without the Team bit lets every remaining object through. A skill with
                // the Team bit only lets neutral or hostile objects through.
                if (((SkillBaseinfo.TargetType & (int)TargetType.Team) == 0) ||
                     objReputation == CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL ||//这两条对键盘有用，所以加上了
                     objReputation == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                {
                    // For skills with the Self bit, only neutral objects are kept. An NPC must
                    // also have a role row whose DialogID is exactly -1, and a missing row
                    // excludes it.
                    if ((SkillBaseinfo.TargetType & (int)TargetType.Self) > 0)
                    {
                        if (objReputation != CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL)
                            continue;//对玩家只选“黄”
                        if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                        {
                            var roleInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj.BaseAttr.m_nRoleBaseID);
                            if (roleInfo == null || roleInfo.DialogID != -1)
                                continue;//对NPC选有名字有对话的NPC
                        }
                    }
                    // The distance is the full 3D distance, and both comparisons are strict, so an
                    // object at exactly 25 or exactly the old distance does not count.
                    float dis = Vector3.Distance(Position, obj.Position);
                    if (dis < range && dis < oldTargetDistance)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the nearest object that passes all the filters within 25 units, or null. For
        /// example, candidates at 30, 12 and 7 give this trace: 30 fails the bound, 12 becomes the
        /// target with dis 12, and 7 replaces it. When two are equally close, the first in pool
        /// order wins because the comparison is strict.
        /// </summary>
        public Obj_Character SelectSkillTarget(int nSkillId)
        {
            var SkillExinfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (SkillExinfo == null)
                return null;
            var SkillBaseinfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(SkillExinfo.BaseId);
            if (SkillBaseinfo == null)
                return null;
            if (!IsSkillNeedSelectTar(SkillBaseinfo, SkillExinfo))
                return null;

            int nSceneId = GameManager.gameManager.m_RunningScene;
            int nPkModelId = GameManager.gameManager.PlayerDataPool.EnterSceneCache.m_PkModelId;
            int nMenForce = BaseAttr.m_nForce;

            Obj_Character target = null;

            // dis starts as the search bound and then shrinks to the best distance found so far.
            float dis = 25; // 队伍技能和自身技能，默认取25的距离范围

            var objlist = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (var i = 0; i < objlist.Count; i++)
            {
                if (objlist[i] == null || !objlist[i].gameObject.activeSelf)
                    continue;

                var obj = objlist[i] as Obj_Character;
                // Unlike IsExistNearerCanSelectOtherPlayer, no previous target is excluded, so the
                // current selection can be returned again.
                if (obj == null || obj.IsDie())
                    continue;
                if (((SkillBaseinfo.TargetType & (int)TargetType.Self) == 0 || SkillBaseinfo.SelLogic != (int)TargetSelectType.ALL) &&
                    obj.ServerID == ServerID)//自身非全选类型或是自身和全选类型时，如果对象是自身则跳转（自身技能的优先级要比自由选择技能的优先级高）
                    continue;
                if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    var otherplayer = obj as Obj_OtherPlayer;
                    if (otherplayer != null && otherplayer.m_bInTeamShipNotCanAttacked == true)
                        continue;
                }
                if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    if (obj.BaseAttr.Force == (int)GameDefine_Globe.OBJ_FORCE.OBJ_FORCE_SRC_TEAM)
                        continue;
                    if (nSceneId == 1350)//皓月城不能打狩猎区NPC
                    {
                        var baseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj.BaseAttr.RoleBaseID);
                        if (baseData != null && baseData.NpcType == (int)GameDefine_Globe.NPC_TYPE.NPCT_HUNTING)
                            continue;
                    }
                }
                if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_FELLOW)
                    continue;//宠物和灵兽不选。
                var objReputation = Reputation.GetObjReputionType(obj, nSceneId, nPkModelId, nMenForce);
                if (((SkillBaseinfo.TargetType & (int)TargetType.Team) == 0) ||
                    objReputation == CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL ||//这两条对键盘有用，所以加上了。
                    objReputation == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)//这两条对键盘有用，所以加上了。
                {
                    if ((SkillBaseinfo.TargetType & (int)TargetType.Self) > 0)
                    {
                        if (objReputation != CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL)
                            continue;//对玩家只选“黄”
                        if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                        {
                            var roleInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj.BaseAttr.m_nRoleBaseID);
                            if (roleInfo == null || roleInfo.DialogID != -1)
                                continue;//对NPC选有名字有对话的NPC
                        }
                    }
                    float calc_dis = Vector3.Distance(Position, obj.Position);
                    if (calc_dis < dis)
                    {
                        dis = calc_dis;
                        target = obj;
                    }
                }
            }
            return target;
        }



        //选择下一个可选择的怪物目标（一次只选四个怪物）
        private Obj_Character SwitchMonsterTarget()
        {
            // Cycles through hostile, living, fully spawned NPCs within 15 units, nearest first,
            // skipping the current selection. It takes the nearest one not yet marked HasSelected
            // and marks it. For example, with A at 3 already marked, B at 6 and C at 9, B is
            // chosen; on the next call B is the old target and is excluded, so C is chosen. Once
            // every candidate is marked, the marks reset and the nearest one is taken again. With
            // no candidates it falls back to the current SelectTarget.
            Obj_Character oldTarget = null;
            Obj_Character newTarget = null;
            if (SelectTarget != null)
                oldTarget = SelectTarget;
            var list = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            var npclist = MyListPool<Obj_NPC>.Get();
            for (var i = 0; i < list.Count; i++)
            {
                var npc = list[i] as Obj_NPC;
                if (npc != null && npc != oldTarget && !npc.IsDie() && !npc.IsBorning())
                {
                    if (Reputation.GetObjReputionType(npc) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                    {
                        // DisToPlayer is stored on each candidate as the sort key, because the
                        // comparator below reads the stored field and does not measure again.
                        npc.DisToPlayer = Vector3.Distance(npc.Position, this.Position);
                        if (npc.DisToPlayer < 15)
                            npclist.Add(npc);
                    }
                }
            }
            // Ascending by distance. List.Sort is not stable, so two NPCs at equal distance may
            // come out in either order.
            npclist.Sort((x, y) => x.DisToPlayer.CompareTo(y.DisToPlayer));
            for (var i = 0; i < npclist.Count; i++)
            {
                if (npclist[i].HasSelected == false)
                {
                    newTarget = npclist[i];
                    newTarget.HasSelected = true;
                    break;
                }
            }

            //若无新的可选择怪物，则选择当前怪物，并标记，清除其他怪物的标记
            if (newTarget == null && npclist.Count > 0)
            {
                // The outgoing target is not in npclist, so its mark is cleared here to let it
                // come round again in later cycles.
                if (SelectTarget != null)
                    SelectTarget.HasSelected = false;
                // The loop starts at 1 because index 0 is re-marked right below as the new choice.
                for (var i = 1; i < npclist.Count; i++)
                    npclist[i].HasSelected = false;
                newTarget = npclist[0];
                newTarget.HasSelected = true;
            }
            // No NPC was in range, so the current selection (which may be null) is kept.
            if (newTarget == null)
                newTarget = SelectTarget;
            // The pooled list goes back before returning; only the chosen element escapes, and the
            // list must not be touched after this.
            MyListPool<Obj_NPC>.Recycle(npclist);
            return newTarget;
        }

        //选择下一个可选择的目标（一次只选四个目标
        private Obj_Character SwitchCharacterTarget()
        {
            // Like SwitchMonsterTarget, but it mixes hostile players and NPCs within 15 units into
            // one list sorted by distance. It marks the first unmarked entry, and when all entries
            // are marked it wraps round to the nearest. It returns null when nothing qualifies and
            // has no fallback to the current selection. Three pooled lists are borrowed and all
            // are recycled before returning.
            Obj_Character oldTarget = null;
            Obj_Character newTarget = null;
            if (SelectTarget != null)
                oldTarget = SelectTarget;
            var otherPlayerList = MyListPool<Obj_OtherPlayer>.Get();
            var npclist = MyListPool<Obj_NPC>.Get();
            var resultList = MyListPool<Obj_Character>.Get();
            var objPool = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (var i = 0; i < objPool.Count; i++)
            {
                if (objPool[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    // Players are considered only while the cached PK mode id is positive; at 0
                    // the cycle covers NPCs only.
                    if (GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId > 0)
                    {
                        var player = objPool[i] as Obj_OtherPlayer;
                        if (player != null && player != oldTarget && !player.IsDie())
                        {
                            if (Reputation.GetObjReputionType(player) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                            {
                                player.DisToPlayer = Vector3.Distance(player.Position, Position);
                                // The braceless if/else that follows is the body of this range
                                // test, so both the focus and non-focus branches apply only within
                                // 15 units.
                                if (player.DisToPlayer < 15)
                                    if (GameManager.gameManager.PlayerDataPool.FocusOtherPlayer != null &&
                                        GameManager.gameManager.PlayerDataPool.FocusOtherPlayer.gameObject != null &&
                                        player.gameObject != null &&
                                        GameManager.gameManager.PlayerDataPool.FocusOtherPlayer.ServerID == player.ServerID)
                                    {
                                        // The focused other player goes straight into resultList,
                                        // so it stays a candidate whatever the NPC branch below
                                        // decides.
                                        resultList.Add(player);
                                    }
                                    else
                                    {
                                        otherPlayerList.Add(player);
                                    }
                            }
                        }
                    }
                }
                else if (objPool[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    var npc = objPool[i] as Obj_NPC;
                    if (npc != null && npc != oldTarget && !npc.IsDie() && !npc.IsBorning())
                    {
                        if (Reputation.GetObjReputionType(npc) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                        {
                            npc.DisToPlayer = Vector3.Distance(npc.Position, Position);
                            if (npc.DisToPlayer < 15)
                                npclist.Add(npc);
                        }
                    }
                }
            }
            // This sort fixes the NPC order that the grouping loop walks; the final order comes
            // from the sort of resultList further down.
            npclist.Sort((x, y) => x.DisToPlayer.CompareTo(y.DisToPlayer));
            if (npclist.Count == 0)//没有符合condition的NPC，则获取选中的人物
            {
                // With no NPC in range, every non-focused hostile player becomes a candidate.
                for (var i = 0; i < otherPlayerList.Count; i++)
                {
                    resultList.Add(otherPlayerList[i]);
                }
            }
            else//有符合condition的NPC，则优先获取名字怪，其次是人物，然后是野怪
            {
                // bAddPlayer makes sure the player list is appended at most once, at the first NPC
                // outside the type band.
                bool bAddPlayer = false;
                for (var i = 0; i < npclist.Count; i++)
                {
                    // The band is exclusive at both ends. If every NPC in range falls inside it,
                    // the non-focused players are never added.
                    if ((int)npclist[i].NPCType > (int)GameDefine_Globe.NPC_TYPE.NPCT_NORMAL
                       && (int)npclist[i].NPCType < (int)GameDefine_Globe.NPC_TYPE.NPCT_NO_TALK)
                    {
                        resultList.Add(npclist[i]);
                    }
                    else
                    {
                        if (!bAddPlayer)
                        {
                            for (var j = 0; j < otherPlayerList.Count; j++)
                            {
                                resultList.Add(otherPlayerList[j]);
                            }
                            resultList.Add(npclist[i]);
                            bAddPlayer = true;
                        }
                        else
                            resultList.Add(npclist[i]);
                    }
                }
            }
            // Because resultList is re-sorted by distance, the grouping above only decides which
            // objects take part, not the order they are cycled in.
            resultList.Sort((x, y) => x.DisToPlayer.CompareTo(y.DisToPlayer));

            //选择一个新的未被选择过的其他人物
            for (var i = 0; i < resultList.Count; i++)
            {
                // Picks the nearest unmarked entry and marks it, so repeated calls walk outward
                // through the list.
                if (resultList[i].HasSelected == false)
                {
                    newTarget = resultList[i];
                    newTarget.HasSelected = true;
                    break;
                }
            }
            //在选择完所有目标前提下，若无新的未被选择过的其他人物，则选择最前的一个，并标记，清除其他人物的标记
            if (newTarget == null && resultList.Count > 0)
            {
                // Every entry is already marked: the outgoing target's mark and all marks except
                // index 0 are cleared, and the nearest is chosen again.
                if (SelectTarget != null)
                    SelectTarget.HasSelected = false;
                for (var i = 1; i < resultList.Count; i++)
                    resultList[i].HasSelected = false;
                newTarget = resultList[0];
                newTarget.HasSelected = true;
            }
            // All three pooled lists go back here; only newTarget stays referenced.
            MyListPool<Obj_OtherPlayer>.Recycle(otherPlayerList);
            MyListPool<Obj_NPC>.Recycle(npclist);
            MyListPool<Obj_Character>.Recycle(resultList);
            return newTarget;
        }

        /// <summary>
        /// Target cycling goes through the mixed player/NPC variant. A null result leaves the
        /// current selection unchanged.
        /// </summary>
        public void SwitchTarget()
        {
            var tempTarget = SwitchCharacterTarget();
            if (tempTarget != null)
                OnSelectTarget(tempTarget);
        }

        //引导系统送花任务，顺便设置玩家点击对象为NPC
        public void SelectNcp(int nRoleBaseId)
        {
            // Selects the first NPC in pool order whose RoleBaseId matches, passing true to
            // OnSelectTarget. When there is no match, nothing happens.
            var list = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    var obj = list[i] as Obj_NPC;
                    if (obj != null && obj.RoleBaseId == nRoleBaseId)
                    {
                        OnSelectTarget(obj, true);
                        return;
                    }
                }
            }
        }

        //进入战斗状态
        public override void OnEnterCombat(Obj_Character Target)
        {
            // -1 means no skill is queued, so the first owned skill is used. This assumes
            // OwnSkillInfo has at least one entry.
            if (CurUseSkillId == -1)//转职会导致CurUseSkillId为MAX。
                CurUseSkillId = OwnSkillInfo[0].SkillId;//普通攻击。
            var SkillExinfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(CurUseSkillId);
            if (SkillExinfo == null)
                return;
            var SkillBaseinfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(SkillExinfo.BaseId);
            if (SkillBaseinfo == null)
                return;
            // While blood awakening is in progress with a positive BloodAwakenId, combat entry is
            // deferred. Otherwise a stale IsEnteringBlood flag is cleared and the normal path
            // continues.
            if (IsEnteringBlood)
            {
                if (BloodAwakenId > 0)
                    return;
                else
                    IsEnteringBlood = false;
            }

            // When the precheck fails, non-defence skills are queued through NextBehav and
            // NextSkillId so they can be retried later. Defence skills are simply dropped.
            if (!CheckBeforUseSkill(CurUseSkillId))//检查是否可使用技能
            {
                if ((SkillBaseinfo.SkillClass & (int)SkillClass.Defence) == 0)//不是防御技能
                {
                    NextBehav = NextBehavior.SKILL;
                    m_SkillCore.NextSkillId = CurUseSkillId;//技能出现问题，等待下一个
                }
                return;
            }
            // When the target is a neutral NPC or the main player and the skill has neither the
            // Enemy nor the Self bit, the nearest valid target from SelectSkillTarget replaces it.
            // If that search finds nothing, Target becomes null.
            if (Target != null && Reputation.GetObjReputionType(Target) == CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL)
            {
                if (Target.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC ||
                    Target.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                {
                    if ((SkillBaseinfo.TargetType & (int)TargetType.Enemy) == 0 &&
                        (SkillBaseinfo.TargetType & (int)TargetType.Self) == 0)
                    {
                        Target = SelectSkillTarget(CurUseSkillId);
                        if (Target != null)
                            OnSelectTarget(Target, true);
                    }
                }
            }

            // An object still playing its spawn animation is not cast on yet; CurUseSkillId is
            // kept, so a later call can retry.
            if (Target != null && Target.IsBorning())//目标出生完成才施法
            {
                return;
            }
            // Skills with SelLogic ALL and defence skills cannot be cast without a target; other
            // skills go on with a null one.
            if (SkillBaseinfo.SelLogic == (int)TargetSelectType.ALL ||
                (SkillBaseinfo.SkillClass & (int)SkillClass.Defence) != 0)//需要判断目标是否有效。
                if (Target == null)
                    return;

            // -1 is sent as the target id when there is no target or the skill needs no target
            // selection.
            int nTargetID = -1;
            if (Target != null && IsSkillNeedSelectTar(SkillBaseinfo, SkillExinfo))
            {
                var roleInfoTable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Target.BaseAttr.RoleBaseID);
                // Reach is the skill radius plus the target's LogicRadius when that is positive,
                // with a floor of 1. For example, Radius 3 and LogicRadius 1.5 give 4.5, and the
                // move request below stops at 4.5 - 1.8 = 2.7.
                var radius = SkillExinfo.Radius;
                //如果目标的范围小于自身的基础范围，则以自身的基础范围为准
                if (roleInfoTable != null && roleInfoTable.LogicRadius > 0)
                    radius += roleInfoTable.LogicRadius;
                var dis = Math.Max(radius, 1);
                if (MyUtility.GetDistance2D(Position, Target.Position) > dis)
                {
                    if (IsCanOperate_Move())
                    {
                        // A new move is requested only when the target changed or the player has
                        // stopped. This avoids re-issuing the same path on every call while
                        // walking.
                        if (Target.gameObject != MoveTarget || !IsMoving)
                        {
                            m_fLastCheckTargetMove = Time.time;
                            RequestMoveTo(Target.Position, dis - 1.8f);
                            MoveTarget = Target.gameObject;
                        }
                    }
                    // Out of range: nothing is cast and CurUseSkillId stays set, so the skill
                    // fires on a later call once the player is in reach.
                    return;
                }
                nTargetID = Target.ServerID;
            }

            // The stop is sent before the skill message. CurUseSkillId is cleared only on this
            // path, which marks the queued skill as consumed.
            RequestStopMove();
            ActiveSkill(CurUseSkillId, nTargetID);
            CurUseSkillId = -1;
            base.OnEnterCombat(Target);
            RequestSkill = Time.time;
        }

        //发送技能
        public void ActiveSkill(int nSkillId, int targetId)
        {
            // Without a skill core, nothing is validated or sent.
            if (m_SkillCore == null)
                return;

            var SkillExinfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (SkillExinfo == null)
            {
                LogModule.DebugLog("SkillExinfo is Null: " + nSkillId);
                return;
            }

            var SkillBaseIndex = SkillExinfo.BaseId;
            var SkillBaseinfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(SkillBaseIndex);
            if (SkillBaseinfo == null)
            {
                LogModule.DebugLog("SkillBaseInfo is Null" + SkillBaseIndex);
                return;

            }

            // Only a passing check sends CG_SKILL_USE. The timestamp stored next is what
            // UseSkillCheck's 0.2 s throttle compares against, so rejected attempts do not reset
            // the throttle.
            if (UseSkillCheck(targetId, SkillExinfo, SkillBaseinfo))
            {
                //请求使用技能
                CG_SKILL_USE msg = new CG_SKILL_USE();
                msg.skillId = nSkillId;
                msg.targetId = targetId;
                NetworkSystem.Instance.SendMessage(msg);
                _lastSendSkillTime = Time.time;
            }
        }

        //技能发送前检查
        public bool UseSkillCheck(int targetId, Tab_SkillEx SkillExinfo, Tab_SkillBase SkillBaseinfo)
        {
            // 发送间隔检查（0.2秒）
            if (Time.time - _lastSendSkillTime < 0.2f)
            {
                // Sends closer than 0.2 s apart are refused. For example, a last send at 10.0 and
                // a call at 10.15 returns false.
                return false;
            }
            //获取目标
            var targetCharacter = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(targetId);
            //检查技能状态
            if (IsDie())
            {
                return false;
            }
            // Being dead or in light state blocks every skill before target and cost checks.
            if (IsLightState)
            {
                return false;
            }
            // Target validity is checked only for SelLogic ALL and defence skills. Other skills
            // pass even when targetId (for example -1) finds no character.
            if (SkillBaseinfo.SelLogic == (int)TargetSelectType.ALL ||
                (SkillBaseinfo.SkillClass & (int)SkillClass.Defence) != 0)//需要判断目标是否有效。
            {
                if (targetCharacter == null)//目标为空
                {
                    return false;
                }
                if (targetCharacter.IsDie())//目标死亡
                {
                    return false;
                }
            }

            // 检查技能冷却
            int nSkillIndex = GetSkillIndexById(SkillExinfo.SkillExID);
            // Cooldown is checked only when the skill id maps to a valid OwnSkillInfo index; an
            // unknown index does not block the skill.
            if (nSkillIndex >= 0 && nSkillIndex < OwnSkillInfo.Length && OwnSkillInfo[nSkillIndex].CDTime > 0)
            {
                return false;
            }

            // DelType_List and DelNum_List are read as parallel lists by index, and any single
            // unmet cost rejects the skill.
            for (int i = 0; i < SkillExinfo.DelType_List.Count; i++)
            {
                //获取技能的消耗类型和值
                var DelType = (ESkillDelGainsType)SkillExinfo.DelType_List[i];
                //技能使用所需的值（例：hp类型和200，那么需要判断人物当前的HP是否＞200）
                int NeedValue = SkillExinfo.DelNum_List[i];
                if (!CheckForUseSkillNeed(DelType, NeedValue))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsUseingSkill()
        {
            // With no skill core, the player counts as not casting.
            if (m_SkillCore == null)
                return false;
            return m_SkillCore.IsUsingSkill;
        }

        //检查hp的值是否满足使用技能的要求
        protected bool CheckForUseSkillNeed(ESkillDelGainsType nType, int nNeedValue)
        {
            // Starts as true, so any cost type not handled by the switch never blocks a skill.
            bool bEnableUse = true;
            switch (nType)
            {
                case ESkillDelGainsType.Hp:
                {
                        // Flat cost: for example, CurHp 150 against a need of 200 fails.
                        if (m_playDataTool.AttrData.CurHp < nNeedValue)
                        {
                            bEnableUse = false;
                        }
                    }
                    break;
                case Garrevex.ESkillDelGainsType.Hp_Percent:
                {
                    // The percent cases scale the current value by nNeedValue/100 and truncate it
                    // to int before comparing.
                    if (m_playDataTool.AttrData.CurHp < (int)(nNeedValue / 100.0f * m_playDataTool.AttrData.CurHp))
                    {
                        bEnableUse = false;
                    }
                    break;
                }
                case Garrevex.ESkillDelGainsType.Ap:
                    if (m_playDataTool.AttrData.CurAp < nNeedValue)
                    {
                        bEnableUse = false;
                    }
                    break;
                case Garrevex.ESkillDelGainsType.Ap_Percent:
                    if (m_playDataTool.AttrData.CurAp < (int)(nNeedValue / 100.0f * m_playDataTool.AttrData.CurAp))
                    {
                        bEnableUse = false;
                    }
                    break;
                case Garrevex.ESkillDelGainsType.Bind_Gold:
                    {
                        // Bound money is compared with the flat value in nNeedValue.
                        if (m_playDataTool.Money.GetMoney_BindMoney() < nNeedValue)
                        {
                            bEnableUse = false;
                        }
                        break;
                    }
            }
            return bEnableUse;
        }

        public void RequestStopMove(bool bInterrupt = true)
        {
            // Movement stops locally first, then the server gets the X and Z of the transform as
            // the stop position.
            StopMove(bInterrupt);
            CG_StopMove msg = new CG_StopMove();
            msg.posx = ObjTransform.position.x;
            msg.posz = ObjTransform.position.z;
            NetworkSystem.Instance.SendMessage(msg);

            // 清空掉落物品的队列
            if (Singleton<DropItemManager>.Instance.IsPicking)
            {
                // If a pickup sequence is running, stopping moves it on to the next dropped item.
                Singleton<DropItemManager>.Instance.PickNextDropItem();
            }
        }
        //通过传入的主角当前选中的目标的serverId,判断当前玩家选中的是不是传入的目标，
        //serverId=-1表示是服务端的怪，假如是，把玩家目标信息框给隐藏掉
        public void HideSelectedTargetBoardWhenTargetDead(int targetServerId)
        {
            // -1 is ignored. Otherwise the selection is cleared and the target board closed only
            // when the id matches the currently selected target.
            if (targetServerId != -1)
            {
                if (SelectTarget != null && SelectTarget.ServerID == targetServerId)
                {
                    SelectTarget = null;
                    UIManager.CloseTargetInfoBoard();
                }
            }
        }

        //当前是否在坐骑上
        public override bool IsOnMount()
        {
            // A dead player never counts as mounted, even with a mount id and object still set.
            return !IsDie() && MountID > 0 && MountObj != null;
        }

        public bool IsPoseUnLock(int nId)
        {
            // Tests bit (nId % 100) of the Poses mask. For example, nId 1203 tests bit 3, mask 8.
            return (GameManager.gameManager.PlayerDataPool.Poses & 1 << (nId % 100)) != 0;
        }

        public GameDefine_Globe.SCENE_TYPE GetCurrentSceneType()
        {
            // Falls back to SCENETYPE_CLIENT when no running scene class is set.
            var sceneInfo = GameManager.gameManager.m_RunningSceneClass;
            if (sceneInfo != null)
            {
                return (GameDefine_Globe.SCENE_TYPE)sceneInfo.Type;
            }
            return GameDefine_Globe.SCENE_TYPE.SCENETYPE_CLIENT;
        }

        //增加临时技能
        public void AddTmpSkill(int nSkillExId)
        {
            // Temporary skills are keyed by SkillEx id, and adding an id that is already present
            // is a no-op.
            if (m_playDataTool.TmpSkillInfo.ContainsKey(nSkillExId))
                return;
            var tmp = new OwnSkillData();
            tmp.CleanUp();
            tmp.SkillId = nSkillExId;
            m_playDataTool.TmpSkillInfo.Add(nSkillExId, tmp);
        }

        //删除临时技能
        public void DeleteTmpSkill(int nSkillExId)
        {
            // Removing an id that is not present does nothing.
            if (m_playDataTool.TmpSkillInfo.ContainsKey(nSkillExId))
            {
                m_playDataTool.TmpSkillInfo.Remove(nSkillExId);
            }
        }

        public override void OnUnBindOpt(UnityEngine.Vector3 parentPos)
        {
            // Only forwards to the base implementation.
            base.OnUnBindOpt(parentPos);
        }

        public override void PlayShadowEffect()
        {
            // At projector level 0 the projector shadow gives way to a round effect shadow. At any
            // other level the effect is stopped and the projector configuration is reset.
            int nShowLevel = GameManager.gameManager.ProjectorManager.Level;
            int nShadowEffectId = 302;
            if (nShowLevel == 0)
            {
                StopShadowEffect();
                PlayEffect(nShadowEffectId); //播圆型阴影
            }
            else
            {
                StopShadowEffect();
                ProjectorManager.Instance.ResetProjectorConfig();
            }
        }

        public override void UpdateShoadowEffect()
        {
            // At level 0 the effect shadow is replayed only while not flying; a flying player at
            // level 0 keeps whatever is showing.
            if (GameManager.gameManager.ProjectorManager.Level == 0)
            {
                if (!IsFlying)
                {
                    PlayShadowEffect();
                }
            }
            else
            {
                StopShadowEffect();
            }
        }

        public void PlayAnimCarve(int nId, UnityEngine.Transform target)
        {
            // Delegates to the animation curve player with the given id and transform.
            m_AnimCurvePlayer.BeginAnim(nId, target);
        }

        public void PlayCameraAnima(int animaId)
        {
            var animResFilePath = AnimLogic.AnimResFilePath;
            // A request made while a camera animation is playing is ignored, not queued.
            if (!m_CameraAnimation.IsPlaying())
                m_CameraAnimation.PlayAnima(animaId, animResFilePath, ObjTransform);
        }

        public bool IsPlayingCameraAnim()
        {
            return m_CameraAnimation.IsPlaying();
        }

        public void StopCameraAnim()
        {
            // Ends the current camera animation through its finish handler.
            m_CameraAnimation.OnFinish();
        }

        public override void PlayJumpAnim()
        {
            // Movement is stopped, and the server told, before the base jump starts.
            RequestStopMove();
            base.PlayJumpAnim();
        }

        //播放跳跃音效
        private void PlayJumpSound()
        {
            // The sound id depends on MenPai and, for MAGIC and REIKI, on Sex; Sex == 1 picks one
            // id and any other value picks the other. Other MenPai values pass -1 to
            // PlaySoundEffect.
            int jumpSoundId = -1;
            if (MenPai == (int)GameDefine_Globe.MENPAI.MP_GUARD)
            {
                jumpSoundId = 30022;
            }
            else if (MenPai == (int)GameDefine_Globe.MENPAI.MP_ASSASIN)
            {
                jumpSoundId = 30023;
            }
            else if (MenPai == (int)GameDefine_Globe.MENPAI.MP_MAGIC)
            {
                if (Sex == 1)
                {
                    jumpSoundId = 30031;
                }
                else
                {
                    jumpSoundId = 30131;
                }
            }
            else if (MenPai == (int)GameDefine_Globe.MENPAI.MP_REIKI)
            {
                if (Sex == 1)
                {
                    jumpSoundId = 30032;
                }
                else
                {
                    jumpSoundId = 30132;
                }
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(jumpSoundId, 1);
        }

        protected override bool OnPlayJumpAnima()
        {
            // If the base refuses the jump, none of the presentation below runs.
            if (!base.OnPlayJumpAnima())
                return false;
            // Turns the big-skill show time off for the jump; OnAnimationFinish turns it back on
            // for animation 27.
            CEventManager.Instance.FireEvent(EEventType.Event_BigSkillShowTime, false);
            PlayJumpSound();
            var clearTran = ModelNode.transform.Find("Jump");
            if (clearTran == null)
            {
                // The prefab is deactivated, then parented to ObjTransform with an identity local
                // transform so it sits exactly on the player.
                var go = ResourceManager.InstantiateResource("Prefab/Logic/Jump", "Jump") as GameObject;
                if (go.activeSelf)
                    go.SetActive(false);

                clearTran = go.transform;
                clearTran.transform.parent = ObjTransform;
                clearTran.localPosition = Vector3.zero;
                clearTran.localScale = Vector3.one;
                clearTran.localRotation = Quaternion.identity;
            }
            if (clearTran != null)
            {
                //模型开关处理下，打开特效
                if (!clearTran.gameObject.activeSelf)
                {
                    clearTran.gameObject.SetActive(true);
                }
                //获取跳跃点
                var targetTran = clearTran.Find("JumpTarget");
                // A JumpTarget transform is created when the jump object has none.
                if (targetTran == null)
                {
                    targetTran = new UnityEngine.GameObject("JumpTarget").transform;
                }

                //对相机的处理必须按下面的方法处理
                var dummy = clearTran.Find(MenPai.ToString()).Find("Dummy001");
                // The camera enters jumping mode only when the child named after MenPai contains
                // Dummy001.
                if (dummy != null)
                {
                    CameraLogic.Instance.IsJumping = true;
                }

                dummy = ModelNode.transform.Find("Bip001");
                if (dummy != null)
                {
                    // Parenting the jump target to the Bip001 bone makes it follow the skeleton
                    // during the jump.
                    targetTran.parent = dummy;
                }

                // 摄像机处理
                targetTran.position = ObjTransform.position;
                targetTran.localRotation = Quaternion.identity;
                targetTran.localScale = Vector3.one;
                if (HeadInfoBoard && m_playerHeadInfo.m_BillBoard != null)
                {
                    // The head billboard is bound to the jump target so the name board follows the
                    // player through the jump.
                    m_playerHeadInfo.m_BillBoard.BindObj = targetTran.gameObject;
                    m_playerHeadInfo.m_BillBoard.IsJumpBridge = true;
                }

                // The JumpMask under the first UIRoot is shown here and hidden again in
                // OnAnimationFinish.
                var jumpMask = UIRoot.list[0].transform.Find("JumpMask");
                if (jumpMask != null && !jumpMask.gameObject.activeSelf)
                {
                    jumpMask.gameObject.SetActive(true);
                }
                // All tip and popup UI is closed while the jump plays.
                UIManager.CloseAllTipUI();
                UIManager.Instance().CloseAllPopUI();
            }
            return true;
        }

        public override void OnAnimationFinish(int animationID)
        {
            base.OnAnimationFinish(animationID);
            // Only animation id 27 triggers the post-jump sequence. It reports the landing
            // position, resets the camera at distance 7 and resumes pathing to the NextMissionID
            // of mission 9 when the mission dictionary holds it.
            if (animationID == 27)
            {
                var scenePos = ObjTransform.position;
                var posCG = new CG_RequestSetScenePos();
                posCG.PosX = scenePos.x;
                posCG.PosZ = scenePos.z;
                NetworkSystem.Instance.SendMessage(posCG);
                //摄像机处理,使用该方法，重新设置角度，这里我们只需传入要看的角度的相关参数
                CameraLogic.Instance.SetTarget(ObjTransform);
                CameraLogic.Instance.IsJumping = false;
                CameraLogic.Instance.ResetCameraPosition(scenePos, true, 7f);
                var missionManager = GameManager.gameManager.MissionManager;
                var data = DataInstance<Tab_MissionBase>.Instance.GetDataById(9);//第一个主线
                if (data != null)
                {
                    MissionUnit temp = null;
                    if (missionManager.Missions.MissionDict.TryGetValue(data.NextMissionID, out temp))
                        GameManager.gameManager.MissionManager.OnMissionPathSearch(temp, false);
                }
                // Turns back on the show time that OnPlayJumpAnima turned off, then hides the jump
                // mask.
                CEventManager.Instance.FireEvent(EEventType.Event_BigSkillShowTime, true);
                var jumpMask = UIRoot.list[0].transform.Find("JumpMask");
                if (jumpMask != null && jumpMask.gameObject.activeSelf)
                {
                    jumpMask.gameObject.SetActive(false);
                }
            }
        }

        public override void OnBloodAwaken(int nBloodAwakenId)
        {
            base.OnBloodAwaken(nBloodAwakenId);
            // The event argument is true for ids of 0 or more. ResetAutoCombat reloads the
            // auto-combat settings and restarts auto combat if it was on.
            CEventManager.Instance.FireEvent(EEventType.Event_BloodActive, nBloodAwakenId >= 0);
            ResetAutoCombat();

            if (nBloodAwakenId >= 0)
            {
                UIManager.ShowUI(UIInfo.UIBloodDetailPanel);
            }
        }

        public void SetShouHuVisible(bool bShowModel)
        {
            // The active state is only written when it differs from bShowModel; a null ShouHuLogic
            // does nothing.
            if (ShouHuLogic!=null)
            {
                if (ShouHuLogic.gameObject.activeSelf!= bShowModel)
                {
                    ShouHuLogic.gameObject.SetActive(bShowModel);
                }
            }   
        }

        /// <summary>
        /// 世界BOSS挑战次数限制
        /// </summary>
        public bool CanAttackWorldBoss(int roleBaseId)
        {
            // Attacks are allowed when the role row or world-boss row is missing, or when the
            // limit n is negative. Otherwise the count is compared with n: for example, count 3
            // with n 3 returns false, and count 2 with n 3 returns true.
            var roleBase=Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseId);
            if (roleBase==null)
            {
                return true;
            }
            var worldBossTable=Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(roleBase.WorldBossType);
            if (worldBossTable==null)
            {
                return true;
            }
            int n = -1;
            //挑战上限次数
            int count = GameManager.gameManager.PlayerDataPool.WorldBossData.GetWorldBossTireCount(worldBossTable.Tired,out n);
            if (n<0)
            {
                return true;
            }
            //不能继续攻击
            if (count>=n)
            {
                return false;
            }
            return true;
        }

        public override bool CanActiveModel()
        {
            // Both model and effect activation depend only on ObjManager.CanShowObj for this
            // player.
            if (!Singleton<ObjManager>.Instance.CanShowObj(this))
            {
                return false;
            }

            return true;
        }

        public override bool CanActiveEffect()
        {
            if (!Singleton<ObjManager>.Instance.CanShowObj(this))
            {
                return false;
            }

            return true;
        }

        public void Clear()
        {
            // Each attached component is removed through ComponentFactory and its reference
            // nulled, so a second call is a no-op.
            if (m_playerHeadInfo != null)
            {
                ComponentFactory.Inst.RemoveComponent(m_playerHeadInfo);
                m_playerHeadInfo = null;
            }

            if (ShouHuLogic != null)
            {
                ComponentFactory.Inst.RemoveComponent(ShouHuLogic);
                ShouHuLogic = null;
            }

            if (m_StarSoulObj != null)
            {
                ComponentFactory.Inst.RemoveComponent(m_StarSoulObj);
                m_StarSoulObj = null;
            }
            if (m_WarPetObj != null)
            {
                ComponentFactory.Inst.RemoveComponent(m_WarPetObj);
                m_WarPetObj = null;
            }
        }

        #region 自动战斗相关

        public void EnterAutoCombat()
        {
            // Auto combat is gated by bit 51 of the FunctionOpen flags; while flying, tip 3802 is
            // shown and entry is refused.
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 51))
            {
                return;
            }

            if (IsFlying)
            {
                MessageTipManager.ShowTips(3802);
                return;
            }

            // Any pending will-enter state is broken before auto combat begins.
            BreakWillEnterAutoCombat();
            OnBeginAutoCombat();
        }

        /// <summary>
        /// Starts auto combat at once, without the function-open and flying checks that
        /// EnterAutoCombat makes.
        /// </summary>
        public void EnterTmpAutoCombat(int nCaredMissionId)
        {
            // 由于是先发送进入战斗状态，服务器才发送进入副本状态，会发生闪烁。
            // 因此直接挂自动战斗
            OnBeginAutoCombat();
        }

        public void ResetAutoCombat()
        {
            // Reloads search range and drug thresholds from player preferences. Auto combat
            // restarts only if GameManager marks it active, so the new values take effect.
            m_nSearchRange = PlayerPreferenceData.AutoCombatRange;
            m_nHpPercentUseDrug = PlayerPreferenceData.AutoCombatHpUseDrug;
            m_nSkillUseDrug = PlayerPreferenceData.AutoCombatSkillUseDrug;
            if (GameManager.gameManager.IsAutoCombat)
            {
                OnBeginAutoCombat();
            }
        }
        #endregion
    }
}
