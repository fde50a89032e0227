/*
 * Runs the main player's auto-combat loop and the per-frame work built around it.
 * OnBeginAutoCombat sets the search range, the medicine thresholds and a per-skill
 * PriorityAutoCombat flag when auto combat starts. After that, Update drives UpdateAutoCombat each
 * frame, which picks up drops, finds the nearest attackable target measured from the auto-combat
 * start position, and casts the skill chosen by SelectSkill. UpdateUseDrug uses or buys HP
 * medicine, and queued moves, skills and target switches wait in NextBehav until they can run.
 * Awake and Start register input events, build the main UI and refresh the name board and
 * attributes.
 */
using Lidgren.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicManager;
using Games.SkillModle;
using Garrevex;
using UnityEngine;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>
        /// Pending action that UpdateNextBehavior retries every frame until it succeeds and resets
        /// it to NONE.
        /// </summary>
        public NextBehavior NextBehav { get; set; }

        /// <summary>
        /// Destination for a pending MOVE behaviour; it is read only when NextBehav is MOVE.
        /// </summary>
        public UnityEngine.Vector3 NextDest { get; set; }

        /// <summary>
        /// Start position, buy cooldown and search range are set here, before the skill table is
        /// read. m_BuyHpCDTime starts at 60 so the first low-HP check can buy medicine at once.
        /// m_AutoCombatStarPos is the centre that later target searches measure from.
        /// </summary>
        private void OnBeginAutoCombat()
        {
            m_BuyHpCDTime = 60f;
            m_AutoCombatStarPos = Position;
            var funOpenData = GameManager.gameManager.PlayerDataPool.FunctionOpen;
            // Without function-open flag 51 the method stops here. The start position and buy
            // cooldown are already set, but the auto-combat switch, the range and the skill
            // priorities are not.
            if (!BitOperator.GetBitFlag(funOpenData, 51))
            {
                return;
            }

            GameManager.gameManager.SetAutocombat(true);
            // Search range depends on the scene. In copy or dimension scenes it is three times the
            // scene's ZoneSize, so a ZoneSize of 20 gives 60. In the Utils.IsInYiLuoZhanJing
            // scenes it is fixed at 10. Everywhere else it comes from the player's saved
            // preference.
            if (GameManager.gameManager.IsInCopyScene || GameManager.gameManager.PlayerDataPool.DimensionId > 0)
            {
                var sceneClass = GameManager.gameManager.m_RunningSceneClass;
                if (sceneClass != null)
                {
                    m_nSearchRange = sceneClass.ZoneSize * 3;
                }
            }
            else if (Utils.IsInYiLuoZhanJing(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
            {
                m_nSearchRange = 10;
            }
            else
            {
                m_nSearchRange = PlayerPreferenceData.AutoCombatRange;
            }

            if (EnvUtils.IsUnity_Editor())
            {
                Debug.Log($"OnBeginAutoCombat range:{m_nSearchRange} IsInCopyScene:{GameManager.gameManager.IsInCopyScene} DimensionId:{GameManager.gameManager.PlayerDataPool.DimensionId}");
            }
            m_nHpPercentUseDrug = PlayerPreferenceData.AutoCombatHpUseDrug;
            m_nSkillUseDrug = PlayerPreferenceData.AutoCombatSkillUseDrug;
            // -1 means no queued skill, so SelectSkill falls back to priority selection.
            m_nNextSkill = -1;
            ClearTempManualTime();
            m_fPickDropCheckTime = 0.5f;
            m_fStartPickDropCheckTime = 0f;
            Singleton<DropItemManager>.Instance.StopPick();
            AdaptDelegate();
            CEventManager.Instance.FireEvent(EEventType.Event_AutoCombatStatus);
            // The occupation row is needed for StarSoulSkillId below. If it is missing, every
            // skill keeps its previous PriorityAutoCombat value.
            var occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
            if (occupation == null)
            {
                return;
            }

            List<int> skillIds = null;
            // With a blood awakening active, the skill list comes from that form's model, indexed
            // by MenPai / 10 - 1. For example, MenPai 20 reads entry 1 of JobModelIDList.
            // Otherwise the player's own sect skills are used.
            if (BloodAwakenId > 0)
            {
                var bloodPossessed = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(BloodAwakenId);
                if (bloodPossessed != null)
                {
                    var bloodModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(bloodPossessed.JobModelIDList[MenPai / 10 - 1]);
                    if (bloodModel != null)
                    {
                        skillIds = bloodModel.SkillIDList;
                    }
                }
            }
            else
            {
                skillIds = GameManager.gameManager.PlayerDataPool.MenPaiSkills;
            }
            if (skillIds == null)
            {
                return;
            }
            // A learned star-soul skill is appended once, so it gets an index j in skillIds and
            // can be matched against a bit of m_nSkillUseDrug.
            if (GameManager.gameManager.PlayerDataPool.XingHunData.IsStarSoulSkillLearn() && !skillIds.Contains(occupation.StarSoulSkillId))
            {
                skillIds.Add(occupation.StarSoulSkillId);
            }
            var ownSkills = OwnSkillInfo;
            var playerDataPool = GameManager.gameManager.PlayerDataPool;
            var shenTongList = playerDataPool.GetShenTongList();
            // Each owned skill is reset to priority 0 and then matched against every configured
            // slot j. Empty slots (negative id) keep their old priority.
            for (var i = 0; i < ownSkills.Length; i++)
            {
                var ownSkillData = ownSkills[i];
                var skillId = ownSkillData.m_nSkillId;
                if (skillId < 0)
                {
                    continue;
                }
                ownSkillData.PriorityAutoCombat = 0;
                for (var j = 0; j < skillIds.Count; j++)
                {
                    var shenTongIndex = 0;
                    var slotSkillId = -1;
                    // Without blood awakening every slot is examined. With it, only slots whose id
                    // equals the owned skill are examined, and no variant substitution or
                    // slot-open check applies.
                    if (m_nBloodAwakenId < 0 || skillIds[j] == skillId)
                    {
                        if (m_nBloodAwakenId < 0)
                        {
                            // Swaps in a shen-tong variant of the slot skill: ids that agree after
                            // integer division by 100 count as the same skill. For example, slot
                            // skill 10200 and shen-tong entry 10205 both give 102, so 10205 is
                            // matched instead. If several entries match, the last one in the list
                            // wins.
                            for (shenTongIndex = 0; shenTongIndex < shenTongList.Count; shenTongIndex++)
                            {
                                if (skillIds[j] / 100 == shenTongList[shenTongIndex] / 100)
                                {
                                    slotSkillId = shenTongList[shenTongIndex];
                                }
                            }
                        }
                        if (slotSkillId == -1)
                        {
                            slotSkillId = skillIds[j];
                        }
                        // Bit j of m_nSkillUseDrug is the per-slot enable setting. A skill becomes
                        // eligible for SelectSkill only when its slot id matches and that bit is
                        // set.
                        if (slotSkillId == skillId && BitOperator.GetBitFlag(m_nSkillUseDrug, j))
                        {
                            ownSkillData.PriorityAutoCombat = 1;
                            // Slots 1 to 6 also need their feature to be open: a function-open
                            // flag for slots 1 to 5, and a learned star-soul skill for slot 6. If
                            // it is not open, the priority is put back to 0.
                            if (j >= 1 && j <= 6 && BloodAwakenId < 0)
                            {
                                var slotOpen = false;
                                switch (j)
                                {
                                    case 1:
                                        slotOpen = BitOperator.GetBitFlag(funOpenData, 140);
                                        break;
                                    case 2:
                                        slotOpen = BitOperator.GetBitFlag(funOpenData, 42);
                                        break;
                                    case 3:
                                        slotOpen = BitOperator.GetBitFlag(funOpenData, 43);
                                        break;
                                    case 4:
                                        slotOpen = BitOperator.GetBitFlag(funOpenData, 64);
                                        break;
                                    case 5:
                                        slotOpen = BitOperator.GetBitFlag(funOpenData, 44);
                                        break;
                                    case 6:
                                        slotOpen = playerDataPool.XingHunData.IsStarSoulSkillLearn();
                                        break;
                                }

                                if (!slotOpen)
                                {
                                    ownSkillData.PriorityAutoCombat = 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tearing down the auto-combat state happens only if it is active. Clearing the queued
        /// skill, move target and pick-up timers keeps a later restart from resuming stale work.
        /// </summary>
        public void LeaveAutoCombat()
        {
            if (GameManager.gameManager.IsAutoCombat)
            {
                GameManager.gameManager.IsAutoCombat = false;
                CEventManager.Instance.FireEvent(EEventType.Event_AutoCombatStatus);
                m_SkillCore.NextSkillId = -1;
                m_nNextSkill = -1;
                MoveTarget = null;
                ClearTempManualTime();
                m_fPickDropCheckTime = 0f;
                m_fStartPickDropCheckTime = 0f;
                Singleton<DropItemManager>.Instance.StopPick();
            }
            // Runs even when auto combat was already off, so it always restarts the eight-second
            // idle wait in UpdateAutoCombat.
            BreakWillEnterAutoCombat();
        }

        public void CallDelayEnterAutoCombat()
        {
            StartCoroutineManager.inst.ProcessFun(DelayEnterAutoCombat());
        }

        /// <summary>
        /// Waits until the end of the current frame before entering auto combat, so the switch
        /// happens after this frame's updates and rendering.
        /// </summary>
        public IEnumerator DelayEnterAutoCombat()
        {
            yield return new WaitForEndOfFrame();
            EnterAutoCombat();
        }

        /// <summary>
        /// Returns true while a drop pick-up is in progress, and UpdateAutoCombat then skips
        /// fighting for that frame. A pick-up that has stopped moving is cancelled, and false is
        /// returned that frame.
        /// </summary>
        public bool UpdatePickUp()
        {
            var isPicking = false;
            if (Singleton<DropItemManager>.Instance.IsPicking)
            {
                if (!IsMoving)
                {
                    Singleton<DropItemManager>.Instance.StopPick();
                }
                else
                {
                    isPicking = true;
                }
            }
            else
            {
                var pbsetting = GameManager.gameManager.PlayerDataPool.AttrData;
                // Every 0.5 s the method checks whether a pick-up should be armed. This needs the
                // AutoPickUp setting below 50, the player able to move, a backpack that is not
                // full and at least one pickable drop. Once armed, the pick-up starts after a
                // further 3 s, or at once if auto-search is running.
                m_fPickDropCheckTime += Time.deltaTime;
                if (m_bStartPickCounter)
                {
                    m_fStartPickDropCheckTime += Time.deltaTime;
                }
                if (m_fPickDropCheckTime >= 0.5f && pbsetting.AutoPickUp < 50)
                {
                    m_fPickDropCheckTime = 0f;
                    if (IsCanOperate_Move() && !BackPackIsFull(-1) && Singleton<DropItemManager>.Instance.DropItemsCanPickup.Count > 0)
                    {
                        m_bStartPickCounter = true;
                    }
                }
                if (m_bStartPickCounter && (m_fStartPickDropCheckTime >= 3f || GameManager.gameManager.AutoSearch.IsAutoSearching))
                {
                    m_fStartPickDropCheckTime = 0f;
                    m_bStartPickCounter = false;
                    isPicking = Singleton<DropItemManager>.Instance.BeginPickDropItem();
                }
            }
            return isPicking;
        }

        /// <summary>
        /// Per-frame auto-combat step, called from Update. Death ends auto combat. Temporary manual
        /// mode pauses it. When auto combat is off, only the copy-scene idle search runs.
        /// </summary>
        public void UpdateAutoCombat()
        {
            if (IsDie())
            {
                LeaveAutoCombat();
                return;
            }
            if (IsTempManualModel)
            {
                return;
            }
            if (!GameManager.gameManager.IsAutoCombat)
            {
                if (GameManager.Instance.IsInCopyScene)
                {
                    // 0 works as "not yet timed". The first idle frame records the time, and after
                    // that FindCopyMissionAndAutoSearch runs at most once every 8 seconds while
                    // auto combat stays off in a copy scene.
                    if (m_fWaitMissAutoSearch == 0f)
                    {
                        m_fWaitMissAutoSearch = Time.time;
                        return;
                    }
                    if (Time.time - m_fWaitMissAutoSearch > 8f)
                    {
                        FindCopyMissionAndAutoSearch();
                        m_fWaitMissAutoSearch = Time.time;
                    }
                }
                return;
            }
            if (UpdatePickUp())
            {
                return;
            }
            // Limits combat decisions to one every 0.1 s of real time. A queued skill
            // (m_nNextSkill not -1) bypasses the limit so it is cast without delay.
            if (Time.realtimeSinceStartup - m_fAutoLastTime < 0.1f && m_nNextSkill == -1)
            {
                return;
            }
            // In a copy scene, fighting waits until the scene's start time and, in destiny copy
            // scenes, until the opening camera animation has finished. m_fAutoLastTime is updated
            // only after these checks pass.
            if (GameManager.Instance.IsInCopyScene)
            {
                if (GameManager.Instance.CopySceneStartTime > ServerTimeHelper.CurServerTime)
                {
                    return;
                }
                if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene) && !GameManager.gameManager.PlayerDataPool.IsOverDestinyCopySceneCameraAnim)
                {
                    return;
                }
            }
            m_fAutoLastTime = Time.realtimeSinceStartup;
            // In copy 803 on scene class 203, a selected target within 65 units of the fixed point
            // leads the player to path to point (41, 69) on scene 203 instead of fighting. Auto
            // combat is left, and OnAutoStopAutoCombat turns it back on when the path completes.
            if (GameManager.gameManager.PlayerDataPool.CopySceneId == 803 && GameManager.gameManager.PlayerDataPool.CurSceneClassId == 203 && SelectTarget != null && UnityEngine.Vector3.Distance(SelectTarget.Position, new UnityEngine.Vector3(41.93f, 37f, 0f)) < 65f)
            {
                var csTarget = new AutoSearchPoint(203, 41f, 69f)
                {
                    ChangeSenceType = 2
                };
                GameManager.gameManager.AutoSearch.BuildPath(csTarget, false, false, 2f, OnAutoStopAutoCombat);
                LeaveAutoCombat();
                return;
            }
            // Searches for a new target only when the current one is no longer attackable. If the
            // search finds nothing, the old selection stays and the second check fails.
            if (!IsCanAttackObj(SelectTarget))
            {
                SeekNewTarget();
            }
            if (IsCanAttackObj(SelectTarget))
            {
                UseSkillOpt(SelectTarget, SelectSkill());
                return;
            }
            // With no attackable target, a copy scene that has not ended resumes its mission
            // auto-search, and then the scene-specific no-enemy delegate from AdaptDelegate is
            // invoked.
            if (GameManager.Instance.IsInCopyScene && !GameManager.Instance.IsCopySceneEnd)
            {
                FindCopyMissionAndAutoSearch();
            }
            if (onFindNoEnemy != null)
            {
                onFindNoEnemy();
            }
        }

        /// <summary>
        /// Path-completion callback from the special-case BuildPath above. It resumes auto combat
        /// and picks a target straight away.
        /// </summary>
        void OnAutoStopAutoCombat(params object[] vParams)
        {
            EnterAutoCombat();
            SeekNewTarget();
        }

        /// <summary>
        /// Reselects when the target is missing, dead, no longer an enemy, or a flying player.
        /// Neutral targets are dropped here, although IsCanAttackObj accepts them.
        /// </summary>
        private void UpdateCurrentTarget()
        {
            if (SelectTarget == null)
            {
                SeekNewTarget();
                return;
            }
            if (SelectTarget.IsDie() || !Reputation.IsEnemy(SelectTarget))
            {
                SeekNewTarget();
                return;
            }
            if (SelectTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER && ((SelectTarget as Obj_OtherPlayer)?.IsFlying ?? false))
            {
                SeekNewTarget();
            }
        }

        private void SeekNewTarget()
        {
            Obj_Character canAttackTar = null;
            // Scene 54 uses the type-ordered search. Every other scene uses GetCanAttackTar, which
            // also skips NpcType 9 characters. A null result leaves the current selection
            // unchanged.
            if (GameManager.gameManager.m_RunningScene == 54)
            {
                canAttackTar = GetCanAttackTarInBrawlCS();
            }
            else
            {
                canAttackTar = GetCanAttackTar();
            }
            if (canAttackTar != null)
            {
                OnSelectTarget(canAttackTar);
            }
        }

        /// <summary>
        /// Restarts the idle timer used by UpdateAutoCombat, which delays the next copy-mission
        /// auto-search by a full 8 seconds.
        /// </summary>
        public void BreakWillEnterAutoCombat()
        {
            m_fWaitMissAutoSearch = Time.time;
        }

        /// <summary>
        /// Uses or buys HP medicine when HP drops below the configured percentage. This is checked
        /// every frame from Update, whether or not auto combat is on.
        /// </summary>
        public void UpdateUseDrug()
        {
            if (Singleton<ObjManager>.Instance.MainPlayer == null)
            {
                return;
            }
            // The drug timer is started on first use with BeginTimer(30, 0), and CountingTimer
            // must then pass before medicine is used.
            if (!m_HpDragTimer.IsSetTimer())
            {
                m_HpDragTimer.BeginTimer(30L, 0L);
            }
            var runningScene = GameManager.gameManager.RunningScene;
            var tempSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(runningScene);
            if (tempSceneClass.CanUseMedicine)
            {
                var tab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_nHpDragItemId);
                if (tab_CommonItem == null)
                {
                    return;
                }
                if (Singleton<ObjManager>.Instance.MainPlayer == null)
                {
                    return;
                }
                // HP threshold in integer math: MaxHP * percent / 100. For example, 10000 max HP
                // at 30 % gives 3000, so medicine is used while CurHp is below 3000. The item's
                // cooldown group must also be ready.
                if (m_selfAttr.MaxHP * m_nHpPercentUseDrug / 100L > m_selfAttr.CurHp && m_HpDragTimer.CountingTimer(Time.frameCount) && !Singleton<ObjManager>.Instance.MainPlayer.IsDie() && GameManager.gameManager.PlayerDataPool.CoolDownData.WhetherOutCd(tab_CommonItem.CooldownId))
                {
                    var itemByItemId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(m_nHpDragItemId);
                    // A usable medicine item in the bag is always tried first. Buying is
                    // considered only when none is available.
                    if (itemByItemId != null && CheckUseItem(itemByItemId, false))
                    {
                        UseItem(itemByItemId);
                        return;
                    }
                    // Free bag slots are default size plus unlocked size minus items held. A
                    // purchase is skipped unless at least two slots are free.
                    if (GameManager.gameManager.PlayerDataPool.BagSizeDefault + GameManager.gameManager.PlayerDataPool.BagSizeYBUnlock - GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count < 2)
                    {
                        return;
                    }
                    // Purchase throttle counted in qualifying calls rather than seconds: after a
                    // buy the counter restarts at 0 and climbs by 1 per call. So 60 more low-HP
                    // calls without medicine must pass before the next AutoBuyHp.
                    if (m_BuyHpCDTime >= 60f)
                    {
                        m_BuyHpCDTime = 0f;
                        AutoBuyHp();
                    }
                    else
                    {
                        m_BuyHpCDTime += 1f;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the buy request only when the auto-buy setting is on and the shop row exists. The
        /// client checks the shop row's price against its own currency first and shows tip 60007
        /// instead of sending if funds are short.
        /// </summary>
        private void AutoBuyHp()
        {
            if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoBuy))
            {
                var dataById = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_nShopItemId_Hp);
                if (dataById == null)
                {
                    LogModule.ErrorLog("表 Tab_ShopItem ID 為 " + m_nShopItemId_Hp + " 的數據不存在");
                    return;
                }
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(dataById.GoldType) < dataById.PayGold)
                {
                    MessageTipManager.ShowTips(60007);
                    return;
                }
                var cG_GuaJiOperation_Ask = new CG_GuaJiOperation_Ask
                {
                    Type = 6
                };
                NetworkSystem.Instance.SendMessage(cG_GuaJiOperation_Ask);
            }
        }

        /// <summary>
        /// A queued skill from SetAutoCombatNextSkill takes precedence. Once it is older than 1 s
        /// it is cleared, but it is still returned one last time.
        /// </summary>
        public int SelectSkill()
        {
            var selectedSkillId = -1;
            if (m_nNextSkill > 0)
            {
                selectedSkillId = m_nNextSkill;
                if (Time.time - m_fNextSkillSetTime > 1f)
                {
                    m_nNextSkill = -1;
                }

                return selectedSkillId;
            }
            var inTeamShip = IsInTeamShip();
            var bestPriority = -1;
            // Scans slots from last to first, and >= lets a later-scanned (lower-index) slot
            // replace an equal priority. For example, slots 5 and 2 both at priority 3 give slot
            // 2. Only skills with PriorityAutoCombat of at least 1, no remaining CD and passing
            // CheckBeforUseSkill compete. -1 means none qualified.
            for (var i = OwnSkillInfo.Length - 1; i >= 0; i--)
            {
                var ownSkillData = OwnSkillInfo[i];
                var nSkillId = ownSkillData.m_nSkillId;
                if (nSkillId == -1 || ownSkillData.PriorityAutoCombat < 1 || ownSkillData.CDTime > 0)
                {
                    continue;
                }

                var dataById = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
                if (dataById == null || !CheckBeforUseSkill(nSkillId, dataById, inTeamShip))
                {
                    continue;
                }
                var priority = dataById.Priority;
                if (priority >= bestPriority)
                {
                    selectedSkillId = nSkillId;
                    bestPriority = priority;
                }
            }
            return selectedSkillId;
        }

        /// <summary>
        /// Nearest attackable character within m_nSearchRange of the auto-combat start point, not
        /// of the current position. Sorting by ObjType descending, combined with the strict &lt;
        /// comparison, means equal distances go to the higher ObjType.
        /// </summary>
        private Obj_Character GetCanAttackTarInBrawlCS()
        {
            var objPoolsValues = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            // OrderByDescending with ToList builds a new sorted list on each call, so the
            // ObjManager pool keeps its own order.
            objPoolsValues = objPoolsValues.OrderByDescending(x => x.ObjType).ToList();
            var maxValue = (float)m_nSearchRange;
            Obj_Character result = null;
            for (var i = 0; i < objPoolsValues.Count; i++)
            {
                if (objPoolsValues[i] == null)
                {
                    continue;
                }
                var obj_Character = objPoolsValues[i] as Obj_Character;
                if (!IsCanAttackObj(obj_Character))
                {
                    continue;
                }
                var distance = UnityEngine.Vector3.Distance(m_AutoCombatStarPos, obj_Character.Position);
                if (distance < maxValue)
                {
                    maxValue = distance;
                    result = obj_Character;
                }
            }
            return result;
        }

        /// <summary>
        /// Same nearest-within-range search as the brawl variant, in pool order and measured from
        /// m_AutoCombatStarPos. Characters whose base attribute row has NpcType 9 are skipped. Only
        /// distances strictly below the range qualify.
        /// </summary>
        private Obj_Character GetCanAttackTar()
        {
            var maxValue = (float)m_nSearchRange;
            Obj_Character result = null;
            var objPoolsValues = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (var i = 0; i < objPoolsValues.Count; i++)
            {
                if (objPoolsValues[i] == null)
                {
                    continue;
                }
                var obj_Character = objPoolsValues[i] as Obj_Character;
                if (!IsCanAttackObj(obj_Character))
                {
                    continue;
                }
                var dataById = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj_Character.BaseAttr.RoleBaseID);
                if (dataById != null && dataById.NpcType == 9)
                {
                    continue;
                }
                var distance = UnityEngine.Vector3.Distance(m_AutoCombatStarPos, obj_Character.Position);
                if (distance < maxValue)
                {
                    maxValue = distance;
                    result = obj_Character;
                }
            }
            return result;
        }

        /// <summary>
        /// Central attackability test used by target search and UpdateAutoCombat. Null, dead or
        /// spawning characters are rejected, and so are characters that are neither enemy nor
        /// neutral by reputation. NPCs with Force 2 and flying other players are also rejected.
        /// </summary>
        private bool IsCanAttackObj(Obj_Character targeObjCharacter)
        {
            if (targeObjCharacter == null)
            {
                return false;
            }
            if (targeObjCharacter.IsDie())
            {
                return false;
            }
            if (targeObjCharacter.IsBorning())
            {
                return false;
            }
            if (!Reputation.IsEnemy(targeObjCharacter) && !Reputation.IsNeutral(targeObjCharacter))
            {
                return false;
            }
            if (targeObjCharacter.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
            {
                var obj_NPC = targeObjCharacter as Obj_NPC;
                if (obj_NPC != null && obj_NPC.BaseAttr.Force == 2)
                {
                    return false;
                }
            }
            if (targeObjCharacter.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            {
                var obj_OtherPlayer = targeObjCharacter as Obj_OtherPlayer;
                if (obj_OtherPlayer != null && obj_OtherPlayer.IsFlying)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Chooses the callback UpdateAutoCombat runs when no enemy is found. Scene 999 gets none,
        /// so nothing is called there.
        /// </summary>
        private void AdaptDelegate()
        {
            onFindNoEnemy = null;
            if (GameManager.gameManager.RunningScene != 999)
            {
                onFindNoEnemy = FindNoEnemyCommon;
            }
        }

        private void FindNoEnemyCommon()
        {
        }

        /// <summary>
        /// Picks the saved skill-symbol preference by SelectRoleNum. Values other than 0 to 3 give
        /// 0.
        /// </summary>
        private int GetUsedSkillValueSymbolByMenPai()
        {
            var result = 0;
            switch (GameManager.gameManager.SelectRoleNum)
            {
                case 0:
                    result = PlayerPreferenceData.UsedSkillValueSymbolJL;
                    break;
                case 1:
                    result = PlayerPreferenceData.UsedSkillValueSymbolLX;
                    break;
                case 2:
                    result = PlayerPreferenceData.UsedSkillValueSymbolQM;
                    break;
                case 3:
                    result = PlayerPreferenceData.UsedSkillValueSymbolQL;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Extracts decimal digit i of the preference value, counting from the units. For example,
        /// 43210 gives 0, 1, 2, 3 and 4 for i = 0 to 4. Index 4 keeps every digit above the fifth,
        /// and any other index gives 0.
        /// </summary>
        private int GetByteOfSkillSymbol(int i)
        {
            var usedSkillValueSymbolByMenPai = GetUsedSkillValueSymbolByMenPai();
            var result = 0;
            switch (i)
            {
                case 0:
                    result = usedSkillValueSymbolByMenPai % 10;
                    break;
                case 1:
                    result = usedSkillValueSymbolByMenPai % 100 / 10;
                    break;
                case 2:
                    result = usedSkillValueSymbolByMenPai % 1000 / 100;
                    break;
                case 3:
                    result = usedSkillValueSymbolByMenPai % 10000 / 1000;
                    break;
                case 4:
                    result = usedSkillValueSymbolByMenPai / 10000;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        public bool FindCopyMissionAndAutoSearch()
        {
            return GameManager.gameManager.MissionManager.FindCopyMissionAndAutoSearch();
        }

        /// <summary>
        /// Queues a skill that SelectSkill returns ahead of priority selection. The timestamp lets
        /// SelectSkill drop it after 1 second.
        /// </summary>
        public void SetAutoCombatNextSkill(int nSkillId)
        {
            m_nNextSkill = nSkillId;
            m_fNextSkillSetTime = Time.time;
        }

        /// <summary>
        /// Clears the queue only if the cast skill is the one queued. RequestSkill is reset on
        /// every call.
        /// </summary>
        public void OnAutoCombatUseSkill(int nSkillId)
        {
            if (m_nNextSkill == nSkillId)
            {
                m_nNextSkill = -1;
            }
            RequestSkill = -1f;
        }

        /// <summary>
        /// Records the start point and, if an attackable target is within range, enters auto combat
        /// (when GoToAutoCombatSwitch is on) and reports true. Otherwise, if UI 428 is not already
        /// open and the listed conditions hold, it opens that UI, fires Event_InitTempCobat once it
        /// is shown, and returns true.
        /// </summary>
        public bool BeginAutoCombat()
        {
            m_AutoCombatStarPos = Position;
            if (GetCanAttackTar() != null)
            {
                if (GameManager.gameManager.GoToAutoCombatSwitch)
                {
                    EnterAutoCombat();
                }

                return true;
            }
            if (UIManager.GetUIByUIInfo(428) != null)
            {
                return false;
            }
            if (GameManager.gameManager.GoToAutoCombatSwitch && !GameManager.gameManager.AutoSearch.IsAutoSearching && !GameManager.gameManager.IsAutoCombat && MiniMapData.GetPerfectGuaJiOffLineId() != -1)
            {
                UIManager.ShowUI(428, delegate
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitTempCobat);
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Caches the transform, subscribes to input-move and last-shot events, and resets
        /// auto-combat and skill state. Start is then called directly, so its UI setup runs during
        /// Awake.
        /// </summary>
        public void Awake()
        {
            if (null == ObjTransform)
            {
                m_ObjTransform = gameObject.transform;
            }
            GfxEventManager.RegisterEvent(GfxEventType.GFX_INPUT_MOVE, BreakCombatToPathSearch);
            GfxEventManager.RegisterEvent(GfxEventType.GFX_LAST_SHOT_FINISH, OnLastShotFinish);
            m_GameManagerTrans = UnityInvoke.Instance.transform;
            ResetAutoCombat();
            SkillCore?.ResetSkillState();
            Start();
        }

        /// <summary>
        /// Builds the UI for the player's current state. A dead player who is not revived gets UI
        /// 75, and the first-login-today mission value is brought up to date. Destiny copy scenes
        /// show the main UI only on reconnect and otherwise close it. UI 293 is always shown at the
        /// end.
        /// </summary>
        public void ShowAllUI()
        {
            if (IsDie())
            {
                if (!OnRelife())
                {
                    UIManager.ShowUI(75);
                }

                UIManager.CloseAllTipUI();
                var loginDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FirstLoginToDay);
                var curDateTime = ServerTimeHelper.GetCurDateTime();
                // Packs the server date as two-digit year, month and day in six decimal digits
                // (YYMMDD). The value is written only when it differs from the stored one.
                var today = (curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day) % 1000000;
                if (loginDay != today)
                {
                    GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMD_FirstLoginToDay, today);
                }
                if (GameManager.IsShowMain)
                {
                    UIManager.ShowUI(28, OnShowMainUI);
                }
            }
            else
            {
                if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
                {
                    if (GameManager.gameManager.PlayerDataPool.IsDestinyCopySceneReconnect)
                    {
                        if (GameManager.IsShowMain)
                        {
                            UIManager.ShowUI(28, OnShowMainUI);
                        }
                    }
                    else
                    {
                        UIManager.CloseMainUI();
                    }
                }
                else
                {
                    if (GameManager.IsShowMain)
                    {
                        UIManager.ShowUI(28, OnShowMainUI);
                    }

                    if (GameManager.gameManager.RunningScene == 55)
                    {
                        GameManager.gameManager.LoadGroundOnCLick(gameObject);
                    }
                }
            }
            UIManager.ShowUI(293);
            GameManager.gameManager.PlayerDataPool.CanCheckUIClickInfo = true;
        }

        /// <summary>
        /// Dead-player variant of the UI setup: shows UI 75, closes tips, registers ground clicks
        /// and updates the first-login-today value with the same YYMMDD packing.
        /// </summary>
        void OnShowDeadMainUI(bool bSucc, object[] param)
        {
            UIManager.ShowUI(75);
            UIManager.CloseAllTipUI();
            GameManager.gameManager.LoadGroundOnCLick(gameObject);
            var loginDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FirstLoginToDay);
            var curDateTime = ServerTimeHelper.GetCurDateTime();
            var today = (curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day) % 1000000;
            if (loginDay != today)
            {
                GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMD_FirstLoginToDay, today);
            }
        }

        public void OnJoystickLoad()
        {
            GameManager.gameManager.LoadGroundOnCLick(gameObject);
        }

        /// <summary>
        /// -2 marks the queued skill as cancelled by player movement, and TryUseNextSkill treats it
        /// like -1 (nothing to cast).
        /// </summary>
        public void BreakCombatToPathSearch()
        {
            SkillCore.NextSkillId = -2;
        }

        /// <summary>
        /// Callback once main UI 28 has loaded. For each special scene (55, 600, 1350, 57) it fires
        /// the matching show event when inside that scene and the close event otherwise, so panels
        /// from a previous scene are hidden.
        /// </summary>
        private void OnShowMainUI(bool bSucc, object[] param)
        {
            if (IsDie())
            {
                UIManager.CloseMainUI();
            }
            else
            {
                UIManager.ShowMainUI();
            }

            if (GameManager.gameManager.RunningScene == 55)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowLadderMainUI);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseLadderMainUI);
            }

            if (GameManager.gameManager.RunningScene == 600)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowChiJiMainUI);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseChiJiMainUI);
            }
            // In scene 1350, panel 534 is shown only while IsChickenLittleGaming is false and
            // closed once it becomes true. Leaving the scene resets that flag.
            if (GameManager.gameManager.RunningScene == 1350)
            {
                if (GameManager.gameManager.PlayerDataPool.IsChickenLittleGaming)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowKuaFuActivityMainUI);
                    if (UIManager.GetUIByUIInfo(534) != null)
                    {
                        UIManager.CloseUI(534);
                    }
                }
                else
                {
                    if (UIManager.GetUIByUIInfo(534) == null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseNpcPaoPaoUi);
                        UIManager.ShowUI(534);
                    }
                }
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseKuaFuActivityMainUI);
                GameManager.gameManager.PlayerDataPool.IsChickenLittleGaming = false;
            }
            if (GameManager.gameManager.RunningScene == 57)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowOfflineCompetitionMainUI);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseOfflineCompetitionMainUI);
            }
            GameManager.gameManager.LoadGroundOnCLick(gameObject);
            var loginDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FirstLoginToDay);
            var curDateTime = ServerTimeHelper.GetCurDateTime();
            var today = (curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day) % 1000000;
            if (loginDay != today)
            {
                GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMD_FirstLoginToDay, today);
            }
        }

        /// <summary>
        /// isShowUI is read before ShowAllUI opens UI 28, so it records whether the main UI already
        /// existed when this method began.
        /// </summary>
        void Start()
        {
            var isShowUI = UIManager.GetUIByUIInfo(28) != null;
            ShowAllUI();
            GameManager.gameManager.GameSettingManager.GroupPointRoot = gameObject;
            if (GameManager.gameManager.PlayerDataPool.TmpBackPack.ItemList.Count > 0 && !GameManager.gameManager.FuncEventManager.IsContainsCurList(1))
            {
                GameManager.gameManager.FuncEventManager.AddCacheEventQueue(1);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);
            if (!GameManager.gameManager.OnLineState)
            {
                InitNameBoard();
            }
            // Outside scene 0 every displayed attribute (HP, MP, XP, level, force, stealth, name,
            // PK mode, experience) is pushed once, so the name board and UI start in sync.
            if (GameManager.gameManager.RunningScene != 0)
            {
                InitNameBoard();
                OptHPChange();
                OptMPChange();
                OptXPChange();
                OptLevelChange();
                OptForceChange();
                OptStealthLevChange();
                OptNameChange();
                OptChangPKModle();
                OnExpChange();
                OnOffLineExpChange();
            }
            if (GameManager.gameManager != null)
            {
                m_playDataTool = GameManager.gameManager.PlayerDataPool;
            }
            if (GameManager.gameManager.IsLowAndroid || GameManager.gameManager.IsLowIOS)
            {
                StartCoroutineManager.inst.StartCoroutine(GCAfterMainPlayerCreate());
            }
            // m_selfAttr must be set here, since UpdateUseDrug reads MaxHP and CurHp from it on
            // every frame.
            m_selfAttr = GameManager.gameManager.PlayerDataPool.AttrData;
            GoToBossOnEnterScene();
            // Automatic equipping from the backpack runs only when the main UI already existed,
            // the player is at level 100 or below, and the scene class type is not 2 or 4.
            if (isShowUI && BaseAttr.Level <= 100)
            {
                var curSceneClassId = m_playDataTool.CurSceneClassId;
                var dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(curSceneClassId);
                if (dataById != null && dataById.Type != 2 && dataById.Type != 4)
                {
                    var level = m_playDataTool.RealmData.Level;
                    AutoEquip.AddBackPackEquip(MenPai, BaseAttr.Level, level);
                }
            }
        }

        /// <summary>
        /// Per-frame order: manual-mode timing runs before the auto-combat step, and medicine use
        /// runs after it. The GameManager transform is then moved to the player, and FixedUpdate is
        /// called from here.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            UpdateTargetMove();
            UpdateWingPower();
            UpdateTempManual();
            UpdateAutoCombat();
            UpdateUseDrug();
            m_GameManagerTrans.position = ObjTransform.position;
            FixedUpdate();
            // One-shot delayed item-change handling: a positive timestamp fires once after it
            // passes and is then set to -1.
            if (m_fTimeDelayOnItemChange > 0f && Time.time > m_fTimeDelayOnItemChange)
            {
                m_fTimeDelayOnItemChange = -1f;
                DelayOnItemChange();
            }
        }

        private void FixedUpdate()
        {
            TeamFollowUpdate();
            if (GameManager.gameManager.OnLineState)
            {
                var bindParent = BindParent;
            }
            UpdateNextBehavior();
            UpdateTmpBagRemainTime();
            UserAutoMatchUpdate();
            UpdateWorldBossPK();
            UpdatGuildDinnerInfoPanel();
            UpdateWorldBoss();
            UpdateBloodAwakeState();
            // ObjManager.CheckNPCDestance is limited to once per second by storing the next
            // allowed time.
            if (m_fSecondUpdate < Time.time)
            {
                Singleton<ObjManager>.Instance.CheckNPCDestance();
                m_fSecondUpdate = Time.time + 1f;
            }
        }

        public override void LateUpdate()
        {
            base.LateUpdate();
            m_AnimCurvePlayer.UpdateAnim();
            m_CameraAnimation.Update();
        }

        /// <summary>
        /// Casts the skill queued in SkillCore.NextSkillId, interrupting the current one. It fails
        /// while nothing is queued (-1 or -2) or while a skill that cannot be broken is running.
        /// The queue is cleared only after a successful cast.
        /// </summary>
        private bool TryUseNextSkill()
        {
            if (m_SkillCore == null)
            {
                return false;
            }
            if (m_SkillCore.NextSkillId == -1 || SkillCore.NextSkillId == -2)
            {
                return false;
            }
            if (m_SkillCore.IsUsingSkill && !m_SkillCore.CanBreakAutoRepeatSkill)
            {
                return false;
            }
            m_SkillCore.BreakCurSkill();
            UseSkillOpt(m_SkillCore.NextSkillId);
            m_SkillCore.NextSkillId = -1;
            return true;
        }

        /// <summary>
        /// Succeeds by breaking the current skill, unless a skill that cannot be broken is in
        /// progress.
        /// </summary>
        private bool TrySwitchTarget()
        {
            if (m_SkillCore == null)
            {
                return false;
            }
            if (m_SkillCore.IsUsingSkill && !m_SkillCore.CanBreakAutoRepeatSkill)
            {
                return false;
            }
            m_SkillCore.BreakCurSkill();
            return true;
        }

        /// <summary>
        /// Runs the pending behaviour. NextBehav is reset to NONE only on success, so a blocked
        /// MOVE, SKILL or SWITCH is retried each frame. SWITCH leaves the switch by break and is
        /// handled after it by TrySwitchTarget. Other values return at once.
        /// </summary>
        private void UpdateNextBehavior()
        {
            switch (NextBehav)
            {
                default:
                    return;
                case NextBehavior.MOVE:
                    if (!IsCanOperate_Move())
                    {
                        return;
                    }
                    RequestMoveTo(NextDest);
                    NextBehav = NextBehavior.NONE;
                    return;
                case NextBehavior.SKILL:
                    if (!TryUseNextSkill())
                    {
                        return;
                    }
                    NextBehav = NextBehavior.NONE;
                    return;
                case NextBehavior.SWITCH:
                    break;
            }
            if (TrySwitchTarget())
            {
                NextBehav = NextBehavior.NONE;
            }
        }

        /// <summary>
        /// Runs the level-up label coroutine on the shared coroutine manager, so it keeps running
        /// outside this player's own MonoBehaviour.
        /// </summary>
        public void ShowPlayerLevelUpLabel(int level)
        {
            StartCoroutineManager.inst.StartCoroutine(ShowLevelUpLabel(level));
        }
    }
}
