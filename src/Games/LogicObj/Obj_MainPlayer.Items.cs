/*
 * Handles the main player's item actions and the state checks around them on the client. UseItem
 * sends each item through UseItemByUseLogic, which picks a branch from the item table's
 * UseLogicId. A branch either opens a UI, refuses with a tip, or reaches SendUseItemMsg, which
 * runs CheckUseItem before sending the use message. Delete, split, sell, equip, unequip and
 * backpack expansion each run local checks and then send one request to the server. The same
 * partial class also checks whether the player may ride a mount, copies the player's state into
 * the team roster, and opens the relive UI after death. m_lCharmItemGuid and m_CurUseMountItemGuid
 * hold an item between a dialog opening and its callback running.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Mission;
using Games.Pet;
using Garrevex;
using Games.Item;
using Games.Scene;
using Games.GlobeDefine;


namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>
        /// Spreads one item change to the mission, realm and wing data, then fires every
        /// item-dependent UI refresh event. The three managers are updated before any event fires,
        /// and the up/red-point data is rechecked before the red-point events go out.
        /// </summary>
        private void DelayOnItemChange()
        {
            GameManager.gameManager.MissionManager.OnItemChange();
            GameManager.gameManager.PlayerDataPool.RealmData.OnItemChange();
            GameManager.gameManager.PlayerDataPool.WingData.OnItemChange();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickCompoundMaterialInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCompoundMaterial);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAllGift);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAuctionBackPack);
            // This event carries an extra argument of 0. The other refresh events here carry none.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateholeByInsertStone, 0);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipByInsertStone);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePkState);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBloodRed);

            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSky);
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAvatarRedPoint);
        }

        /// <summary>
        /// Skills share their red-point refresh with items: the call goes to SkillRedPointManager's
        /// OnItemChange.
        /// </summary>
        public void OnSkillChange()
        {
            GameManager.gameManager.PlayerDataPool.SkillRedPointManager.OnItemChange();
        }

        /// <summary>
        /// Returns true only when the running scene's class row exists and its CanShowDeathUI is
        /// set. Scene class 101 also returns false when its guild battle hasn't begun or UI 170 is
        /// already open. The first check reads CurSceneClassId, but the table lookup uses
        /// RunningScene.
        /// </summary>
        public bool CheckOpenReliveUI()
        {
            int sceneClassID = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
            if (sceneClassID == 101)
            {
                if ((!GameManager.gameManager.GuildManager.GuildBattle.IsGuildBattleBegin) ||
                    ((UIManager.GetUIByUIInfo(170) != null)))
                {
                    return false;
                }
            }

            Tab_SceneClass sceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (sceneClassData != null)
            {
                if (sceneClassData.CanShowDeathUI)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Waits one second and acts only if the player is still dead, so a revive within that
        /// second skips everything. The ReLive event is queued only when the current list doesn't
        /// already hold it, which keeps it from being queued twice. The main UI closes whether or
        /// not UI 75 was shown.
        /// </summary>
        IEnumerator OpenReliveUI()
        {
            yield return new WaitForSeconds(1);
            if (IsDie())
            {
                if (UIManager.GetUIByUIInfo(145) == null)
                {
                    UIManager.ShowUI(75);
                    UIManager.CloseAllTipUI();
                }
                if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(EventHandlerType.ReLive))
                {
                    GameManager.gameManager.FuncEventManager.AddCacheEventQueue(EventHandlerType.ReLive, null);
                }
                UIManager.CloseMainUI();
            }
        }

        /// <summary>
        /// Writes the player's live stats into their own TeamMemberUnit. Nothing happens if the
        /// player isn't in a team or has no roster entry. The appearance fields are copied only
        /// when nNeedToChangeModel is true. The event passes the same flag, so listeners can tell
        /// whether the model changed.
        /// </summary>
        public void UpdatePlayerTeamInfo(bool nNeedToChangeModel = false)
        {
            if (!IsInTeam())
            {
                return;
            }

            long uGuid = GUID;
            TeamMemberUnit teamMember = TeamManager.GetMemberByGuid(uGuid);
            if (teamMember == null)
                return;

            teamMember.Level = m_playDataTool.MainPlayerBaseAttr.Level;
            teamMember.Viplvl = m_playDataTool.VipLvl;
            teamMember.Realm = (int)m_playDataTool.MainPlayerBaseAttr.BigLevel;
            teamMember.Online = true;
            teamMember.CurHp = m_playDataTool.AttrData.CurHp;
            teamMember.MaxHp = m_playDataTool.AttrData.MaxHP;
            teamMember.SceneClassId = m_playDataTool.CurSceneClassId;
            teamMember.SceneInstId = m_playDataTool.CurSceneInstId;
            if (nNeedToChangeModel)
            {
                teamMember.ModelId = ModelID;
                teamMember.WeaponId = CurWeaponModelID;
                teamMember.AvatarColorInfo = AvatarColorInfos;
                teamMember.StarCount = m_playDataTool.EquipPack.GetEquipStarCount();
                teamMember.WingId = m_playDataTool.WingData.WingId;
                teamMember.HairId = CurHairModelID;
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamMemberInfo, uGuid, nNeedToChangeModel);
        }

        /// <summary>
        /// Copies the knead-face data into the player's roster entry only when it exists. Unlike
        /// UpdatePlayerTeamInfo, it fires no update event.
        /// </summary>
        public void UpdatePlayerTeamFaceInfo()
        {
            if (!IsInTeam())
            {
                return;
            }
            long uGuid = GUID;
            TeamMemberUnit teamMember = TeamManager.GetMemberByGuid(uGuid);
            if (teamMember == null)
                return;

            if (GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData != null)
            {
                teamMember.KneadfaceFinalData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
            }
        }

        /// <summary>
        /// A player already on a mount always passes, so dismount requests skip every other check.
        /// The checks run in a fixed order, and the first failing one decides which tip appears.
        /// Stun, freeze and imprisonment, and a skill in use, fail silently whatever bShowTips
        /// says.
        /// </summary>
        public bool CanRideMount(bool bShowTips = true)
        {
            if (IsOnMount())
            {
                return true;
            }

            // 组队时陀螺不能骑坐骑
            if (IsInTeam() && IsInTeamShip())
            {
                if (bShowTips)
                {
                    MessageTipManager.ShowTips(1063);
                }

                return false;
            }

            // 战斗状态不可以骑坐骑
            if (IsCombatLimit)
            {
                if (bShowTips)
                {
                    MessageTipManager.ShowTips(2423);
                }

                return false;
            }

            if (m_IsStun || m_IsFrozen || IsImprisoned) return false;

            // 血脉觉醒倒计时状态不可上/下坐骑
            if (BloodAwakenId >= 0)
            {
                if (bShowTips) MessageTipManager.ShowTips(3421);
                return false;
            }

            if (SkillCore.IsUsingSkill)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// With ride true the request sends MountID; with ride false it sends -1. Because
        /// CanRideMount returns true while mounted, a dismount from a mounted player always reaches
        /// the server.
        /// </summary>
        public void AskRideMount(bool ride)
        {
            if (!CanRideMount())
            {
                return;
            }

            CG_PetRideMount_Ask download = new CG_PetRideMount_Ask();
            download.Index = ride ? MountID : -1;
            NetworkSystem.Instance.SendMessage(download);
        }

        /// <summary>
        /// Resets the auto-move and stops whichever kind of movement is active. Flying is checked
        /// before ground movement. Passing bAutoSearch true keeps the current auto-search data
        /// instead of clearing it.
        /// </summary>
        public void CancelAllMoveOpt(bool bAutoSearch = false, bool bPreChangeScene = false)
        {
            GfxEventManager.FireEvent(GfxEventType.ResetAutoMove);
            OnPlayerOptMove();
            if (!bAutoSearch && GameManager.Instance.AutoSearch.IsAutoSearching)
            {
                GameManager.Instance.AutoSearch.ClearData();
            }

            if (IsFlyMoving)
            {
                ResetToFlyIdle(!bPreChangeScene); // 因为TeleportTo在此之后会更新方向，如果再让MovingManager取消方向更新会导致传送后朝向错误
            }
            else if (IsMoving)
            {
                StopMove(true);
            }
        }

        /// <summary>
        /// After a reconnect, a skill that was mid-progress is broken and the progress-bar
        /// notification fires, so the bar doesn't stay on screen for a cast that was dropped.
        /// </summary>
        public void OnReconnect()
        {
            // 关闭断线时打开的传送点传送界面
            GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;

            if (IsSkillProgressing)
            {
                SkillCore.BreakCurSkill(false);
                CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
            }
        }

        /// <summary>
        /// Sends the charm request in reset mode for m_lCharmItemGuid. It depends on
        /// UseItemCreateBuff having set that field before opening the dialog that calls it.
        /// </summary>
        private void ResetGodWordCharm()
        {
            CG_ResetGodWordCharm msg = new CG_ResetGodWordCharm();
            msg.IsResetCharm = true;
            msg.ItemGuid = m_lCharmItemGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Sends the same message as ResetGodWordCharm, but with IsResetCharm false (strengthen
        /// mode), for the same stored item guid.
        /// </summary>
        private void StrengthGodWordCharm()
        {
            CG_ResetGodWordCharm msg = new CG_ResetGodWordCharm();
            msg.IsResetCharm = false;
            msg.ItemGuid = m_lCharmItemGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Breaks any pending entry into auto combat before dispatching the item. Note the argument
        /// order changes: UseItemByUseLogic takes bConfirmed before nNum.
        /// </summary>
        public void UseItem(CItem nItem, int nNum = 1, bool bConfirmed = false)
        {
            BreakWillEnterAutoCombat();
            UseItemByUseLogic(nItem, bConfirmed, nNum);
        }

        /// <summary>
        /// A null item or a missing common-item row returns silently. The default branch and most
        /// checked branches end in SendUseItemMsg, so CheckUseItem still runs after the
        /// branch-specific checks. The wing and avatar branches use return instead of break, but
        /// nothing follows the switch, so both end the same way.
        /// </summary>
        private void UseItemByUseLogic(CItem vItem, bool bConfirmed, int nNum = 1)
        {
            if (vItem == null)
                return;

            Tab_CommonItem vCommonItem = vItem.GetCommonItemTab;
            if (vCommonItem == null)
                return;

            EItemUseLogicId iULogic = (EItemUseLogicId)vCommonItem.UseLogicId;
            switch (iULogic)
            {
                case EItemUseLogicId.ELogic_CreateMonster:
                    {
                        UseItemCreateMonster(vItem, vCommonItem);
                        break;
                    }
                case EItemUseLogicId.Elogic_Impact:
                    {
                        UseItemCreateBuff(vItem, nNum, vCommonItem);
                        break;
                    }
                case EItemUseLogicId.ELogic_ChangeMenPai:
                    {
                        UIManager.ShowUI(348, ChangeMenPaiUILogic.OnShowUI, vItem.ItemGuid);
                        break;
                    }
                case EItemUseLogicId.ELogic_AddHp:
                    {
                        int nSceneID = GameManager.gameManager.RunningScene;
                        if (DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneID).CanUseMedicine)
                        {
                            // At full HP or above, the use is refused with a tip and no message is
                            // sent.
                            if (m_playDataTool.AttrData.CurHp >= m_playDataTool.AttrData.MaxHP)
                            {
                                MessageTipManager.ShowTips(1710);
                                break;
                            }
                            SendUseItemMsg(vItem, nNum, bConfirmed);

                        }
                        else
                        {
                            MessageTipManager.ShowTips(12018);
                        }
                        break;
                    }
                case EItemUseLogicId.Elogic_DelNegative:
                    {
                        // Two specific item ids have extra preconditions. The first needs a
                        // non-zero PK value and the second needs IsHaveTianQianBuff to be true. If
                        // its precondition fails, the item shows its own tip and nothing is sent.
                        if (vItem.ItemId == 103000078 && GameManager.gameManager.PlayerDataPool.PkValue == 0)
                        {
                            MessageTipManager.ShowTips(12103);
                            break;
                        }

                        if (vItem.ItemId == 103000079 && !GameManager.gameManager.PlayerDataPool.IsHaveTianQianBuff())
                        {
                            MessageTipManager.ShowTips(12104);
                            break;
                        }
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
                case EItemUseLogicId.ELogic_ShowUI:
                    {
                        // Players below the item's MinLevelRequire are refused before any UI
                        // opens.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vItem.GetCommonItemTab.MinLevelRequire)
                        {
                            MessageTipManager.ShowTips(11618);
                            break;
                        }


                        // UseParam picks the action. The values 290 and 291 open UIs whose
                        // callbacks receive the item id. The value 292 sends a bag-treasure
                        // request carrying the table Id. Any other value is used directly as the
                        // UI id to open.
                        if (vItem.GetCommonItemTab.UseParam == 290)
                        {
                            UIManager.ShowUI(290, InitBuyGiftPanel, vItem.ItemId);
                        }
                        else if (vItem.GetCommonItemTab.UseParam == 291)
                        {
                            UIManager.ShowUI(900, InitSelectGiftPanel, vItem.ItemId);
                        }
                        else if (vItem.GetCommonItemTab.UseParam == 292)
                        {
                            CG_BagTreasure_Ask msg = new CG_BagTreasure_Ask();
                            msg.ItemId = vCommonItem.Id;
                            NetworkSystem.Instance.SendMessage(msg);
                        }
                        else
                        {
                            UIManager.ShowUI(vItem.GetCommonItemTab.UseParam);
                        }
                        break;
                    }
                case EItemUseLogicId.ELogic_Emotion:
                    {
                        // An emotion class that is already active sends the player to the fitting
                        // decompose UI instead of using the item.
                        if (GameManager.gameManager.PlayerDataPool.EmotionData.IsEmotionClassActive(vCommonItem.UseParam))
                        {
                            Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
                        }
                        else
                        {
                            SendUseItemMsg(vItem, nNum, bConfirmed);
                        }
                        break;
                    }
                case EItemUseLogicId.ELogic_PetMount:
                    {
                        // The mount UI opens only when the mount function's open bit is set in
                        // FunctionOpen.
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)LIMIT_FUNCTION_OPEN.MOUNTOPEN) == false)
                        {
                            MessageTipManager.ShowTips(37019);
                            break;
                        }

                        UIManager.AddCacheUIInfoToUI(92, 1);

                        List<Tab_PetMount> MountList = DataInstance<Tab_PetMount>.Instance.ListData;
                        // Selects the mount that unlocks with this item (UnLockType 2 and
                        // UnLockParam equal to the item id). The loop doesn't break, so the last
                        // match wins. With no match, SelMountIdx keeps its previous value.
                        for (int i = 0; i < MountList.Count; i++)
                        {
                            if (MountList[i].UnLockType == 2 && MountList[i].UnLockParam == vCommonItem.Id)
                            {
                                GameManager.gameManager.PlayerDataPool.PetData.SelMountIdx = MountList[i].Id;
                            }
                        }

                        UIManager.ShowUI(92);
                        break;
                    }
                case EItemUseLogicId.Elogic_Wing:
                    {
                        // Rounds UseParam down to a multiple of ten to get the wing class. For
                        // example, 1234 / 10 * 10 gives 1230.
                        int classID = vCommonItem.UseParam / 10 * 10;
                        WELTATROWingUnit wingunit = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(classID);
                        // An owned wing with ExpireTime of zero or less leads to the fitting
                        // decompose UI, and no use message is sent.
                        if (wingunit != null && wingunit.ExpireTime <= 0)
                        {
                            Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
                            return;
                        }
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
                case EItemUseLogicId.Elogic_Avatar:
                    {
                        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
                        // Offsets the item id by Sex - 1: Sex 1 keeps ItemId and Sex 2 gives
                        // ItemId + 1. Only the skin table lookup uses this offset; the
                        // owned-avatar check below uses the raw ItemId.
                        int itemid = vItem.ItemId + playerData.AttrData.Sex - 1;
                        AvatarUnit avatarUnit = playerData.AvatarData.GetAvatarUnitByItemId(vItem.ItemId);
                        // An owned avatar with a negative ExpireTime leads to the fitting
                        // decompose UI instead of a use.
                        if ((avatarUnit != null) && (avatarUnit.ExpireTime < 0))
                        {
                            Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
                            return;
                        }
                        if (!vCommonItem.IsUseOnGet)
                        {
                            Tab_PlayerSkinBase skinbase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(itemid);
                            // A dressing skin that isn't used on pickup gets a staged preview.
                            // Auto-search, auto combat and movement stop, the player dismounts,
                            // popups and cached UIs close, and the fitting camera starts. The use
                            // message is then sent later by UseAvatarItem. The return skips the
                            // immediate send at the end of the case.
                            if (skinbase != null && skinbase.EquipType == (int)AvatarType.Dressing)
                            {
                                if (GameManager.gameManager.AutoSearch.IsAutoSearching)
                                {
                                    GameManager.gameManager.AutoSearch.Stop();
                                }
                                LeaveAutoCombat();
                                RequestStopMove(true);
                                AskUnMount();
                                UIManager.Instance().CloseAllPopUI();
                                UIManager.ClearAllCacheUI();
                                Singleton<FittingManager>.Instance.ShowFittingCamera(3f, false);
                                StartCoroutineManager.inst.StartCoroutine(UseAvatarItem(vItem, nNum, bConfirmed));
                                UIManager.ShowUI(336, SpecialFittingUILogic.OnShowUI, 1100041, 4f);
                                return;
                            }
                        }
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }

                case EItemUseLogicId.ELogic_XianHua:
                    {
                        // The callback fires the flower event with a null string, a 0 long and the
                        // item id.
                        UIManager.ShowUI(399, (bSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent<string, long, int>(EEventType.Event_FlowerUIOpen, null, 0, vItem.ItemId);
                        });
                        break;
                    }
                case EItemUseLogicId.Elogic_RuneBox:
                    {
                        // CanUseRuneBox decides whether the use is sent; if it fails, the player
                        // gets a tip instead.
                        if (CanUseRuneBox(vItem))
                        {
                            SendUseItemMsg(vItem, nNum, bConfirmed);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2030150);
                        }
                        break;
                    }
                case EItemUseLogicId.Elogic_MarryXinWu:
                    {
                        UIManager.ShowUI(519, (bSync, vParams) =>
                        {
                            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 1);
                        });
                        break;
                    }
                case EItemUseLogicId.ELogic_RechargeCard:
                    {
                        // Returns silently, sending nothing, when Utils.IsInOtherWorld is true.
                        if (Utils.IsInOtherWorld()) return;
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
                default:
                    {
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
            }
        }

        /// <summary>
        /// param[0] is cast to int. The caller passes vItem.ItemId as the extra ShowUI argument,
        /// and that id is forwarded in the event.
        /// </summary>
        void InitBuyGiftPanel(bool bSuccess, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitBuyGiftPanel, (int)param[0]);
        }

        /// <summary>
        /// Same pattern as InitBuyGiftPanel, but it feeds the select-gift panel's init event.
        /// </summary>
        void InitSelectGiftPanel(bool bSuccess, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitSelectGiftPanel, (int)param[0]);
        }

        IEnumerator UseAvatarItem(CItem vItem, int nCount, bool bConfirmed)
        {
            // The delay lets the fitting camera play before the effect and the use request. The
            // request sends nCount.
            yield return new WaitForSeconds(1.5f);
            PlayEffect(1019, null);
            SendUseItemMsg(vItem, nCount, bConfirmed);
        }

        /// <summary>
        /// Sends a dismount request (index -1) only while the player is mounted. Unlike
        /// AskRideMount, it skips CanRideMount, so staged flows can dismount even when the ride
        /// checks would fail.
        /// </summary>
        void AskUnMount()
        {
            if (IsOnMount())
            {
                CG_PetRideMount_Ask download = new CG_PetRideMount_Ask();
                download.Index = -1;
                NetworkSystem.Instance.SendMessage(download);
            }
        }

        /// <summary>
        /// Every use request built here first passes CheckUseItem; a failed check sends nothing.
        /// </summary>
        void SendUseItemMsg(CItem vItem, int nNum, bool bConfirmed = false)
        {
            if (!CheckUseItem(vItem))
            {
                return;
            }

            // For this one item id, sound 22026 plays only if the sound manager reports no
            // instance of the file named by the last path segment already playing. Repeated uses
            // therefore don't stack the sound.
            if (vItem.ItemId == 102000001)
            {
                Tab_Sounds skillSound = DataInstance<Tab_Sounds>.Instance.GetDataById(22026);
                if (skillSound != null)
                {
                    string[] name = skillSound.FullPathName.Split('/');
                    if (name.Length > 0)
                    {
                        if (GameManager.gameManager.SoundManager.GetPlaySoundCount(name[name.Length - 1]) < 1)
                        {
                            GameManager.gameManager.SoundManager.PlaySoundEffect(22026, 1f);
                        }
                    }
                }
            }

            // The server gets the guid, the count and the confirmation flag. It decides the
            // outcome; the client doesn't change the item locally here.
            CG_USE_ITEM use_msg = new CG_USE_ITEM();
            use_msg.ItemGuid = vItem.ItemGuid;
            use_msg.ItemNum = nNum;
            use_msg.IsConfirmed = bConfirmed;
            NetworkSystem.Instance.SendMessage(use_msg);
        }

        /// <summary>
        /// Looks for an active client impact that conflicts with the item's impact (UseParam). A
        /// conflict means the same RefreshID, or a MutexcollectionId equal to UseParam. The first
        /// match is used. With no match, a fresh ClientImpactInfo goes through the same IsVaild
        /// check.
        /// </summary>
        private void UseItemCreateBuff(CItem vItem, int nNum, Tab_CommonItem vCommonItem)
        {
            Games.ImpactModle.ClientImpactInfo ci = null;
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ClientImpactInfo.Count; ++i)
            {
                int impactID = GameManager.gameManager.PlayerDataPool.ClientImpactInfo[i].ImpactId;
                Tab_Impact ti = DataInstance<Tab_Impact>.Instance.GetDataById(impactID);
                Tab_Impact useItemImpactData = DataInstance<Tab_Impact>.Instance.GetDataById(vCommonItem.UseParam);
                if (ti != null && useItemImpactData != null)
                {
                    if (ti.RefreshID == useItemImpactData.RefreshID
                        || ti.MutexcollectionId == vCommonItem.UseParam)
                    {
                        ci = GameManager.gameManager.PlayerDataPool.ClientImpactInfo[i];
                        break;
                    }
                }
            }

            if (ci == null)
            {
                ci = new Games.ImpactModle.ClientImpactInfo();
            }

            if (ci.IsVaild())
            {
                // Stored so ResetGodWordCharm and StrengthGodWordCharm know which item the
                // dialog's buttons act on.
                m_lCharmItemGuid = vItem.ItemGuid;
                string attrs = string.Empty;
                StringBuilder sb = MyStrBuilder.Get();
                if (ci.Attrs != null)
                {
                    for (int i = 0; i < ci.Attrs.Count; i++)
                    {
                        // Each Attrs entry packs the type into its last two digits and the value
                        // into the rest. For example, 1503 gives the dictionary string for 3
                        // followed by 15.
                        string typeName = StrDictionary.GetClientDictionaryString(ci.Attrs[i] % 100);
                        sb.Append(typeName);
                        sb.Append(" ");
                        sb.Append(ci.Attrs[i] / 100);
                        sb.Append(",");
                    }
                    attrs = sb.ToString();
                    // A negative left time is clamped to 0, then converted from milliseconds to
                    // seconds. For example, 90061000 ms becomes 90061 s, shown as 1 day, 1 hour
                    // and 1 minute. Seconds are dropped, and any part that is zero is left out.
                    long lefttime = ci.GetLeftTime();
                    if (lefttime < 0)
                    {
                        lefttime = 0;
                    }

                    attrs += StrDictionary.GetClientDictionaryString(1671037);
                    lefttime = lefttime / 1000;
                    if (lefttime / 60 / 60 / 24 > 0)
                    {
                        attrs = attrs + (lefttime / 60 / 60 / 24).ToString() + Utils.Day;
                    }

                    if ((lefttime / 60 / 60) % 24 > 0)
                    {
                        attrs = attrs + ((lefttime / 60 / 60) % 24).ToString() + Utils.Hour2;
                    }

                    if ((lefttime / 60) % 60 > 0)
                    {
                        attrs = attrs + ((lefttime / 60) % 60).ToString() + Utils.Minute2;
                    }
                }

                // Class 7 opens a reset/strengthen choice, with both buttons acting on
                // m_lCharmItemGuid. Class 10 names the existing impact and passes the item to the
                // OK callback. Any other class sends the use directly despite the conflict.
                if (vCommonItem.ClassID == 7)
                {
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1814, attrs), string.Empty,
                        ResetGodWordCharm, StrengthGodWordCharm, NGUIText.Alignment.Left, 99, -1, StrDictionary.GetClientDictionaryString(1672000),
                        StrDictionary.GetClientDictionaryString(1672001), delegate () { });
                }
                else if (vCommonItem.ClassID == 10)
                {
                    Tab_Impact impact = DataInstance<Tab_Impact>.Instance.GetDataById(ci.ImpactId);
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11648, impact.Name, attrs), (string)null,
                        UseItemImpaceOK, UseItemImpactCancel, vItem, vItem, NGUIText.Alignment.Left, 10, -1,
                        StrDictionary.GetClientDictionaryString(1672000),
                        StrDictionary.GetClientDictionaryString(1990002));
                }
                else
                {
                    SendUseItemMsg(vItem, nNum);
                }

                // The pooled builder goes back to MyStrBuilder only in this branch, which is the
                // only one that took it.
                MyStrBuilder.Recycle(sb);
            }
            else
            {
                SendUseItemMsg(vItem, nNum);
            }
        }

        private void UseItemImpactCancel(object param)
        {

        }

        /// <summary>
        /// The dialog passes the item here. The use always sends a count of 1, unconfirmed,
        /// whatever count was first asked for.
        /// </summary>
        private void UseItemImpaceOK(object param)
        {
            CItem item = param as CItem;
            if (item != null)
            {
                SendUseItemMsg(item, 1, false);
            }
        }

        /// <summary>
        /// Returns without effect when a skill is progressing, a dimension mission is active, or
        /// the location row is missing. Otherwise the player goes to the location, and the collect
        /// icon is offered when they arrive.
        /// </summary>
        void UseItemCreateMonster(CItem nItem, Tab_CommonItem vCommonItem)
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
            {
                return;
            }

            if (GameManager.gameManager.MissionManager.IsInDimesionMission())
            {
                return;
            }

            var itemLocationData = DataInstance<Tab_ItemLocation>.Instance.GetDataById(vCommonItem.UseParam);

            if (itemLocationData == null)
            {
                return;
            }

            UIManager.CloseUI(77, true);

            // The 2D distance is measured to the target projected onto the terrain. Being in a
            // different scene, or more than 1 unit away, starts an auto-search path.
            if (itemLocationData.SceneID != GameManager.gameManager.RunningScene ||
                MyUtility.GetDistance2D(Position, ActiveScene.GetTerrainPosition(new Vector3(itemLocationData.PosX, 0, itemLocationData.PosZ))) > 1)
            {
                var p = new AutoSearchPoint(itemLocationData.SceneID, itemLocationData.PosX, (float)itemLocationData.PosZ);
                GameManager.gameManager.AutoSearch.BuildPath(p, true, true, 0, OnAutoSearchFinish_UseItem, vCommonItem, itemLocationData);
            }
            else
            {
                // Arriving directly passes the same two arguments as the path callback, so
                // vParams[0] is always the item row and vParams[1] the location row.
                OnAutoSearchFinish_UseItem(vCommonItem, itemLocationData);
            }
        }

        void OnAutoSearchFinish_UseItem(params object[] vParams)
        {
            var itemLocationData = vParams[1] as Tab_ItemLocation;

            // Without a progress row nothing is shown. With one, the collect icon gets the
            // original vParams, and a click passes them back to OnProgressBar_UseItem.
            Tab_ProgressBase pb = DataInstance<Tab_ProgressBase>.Instance.GetDataById(itemLocationData.ProgressBase);
            if (pb != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowCollectIcon, false, pb.Icon, new GroupPointCollectLogic.CollectItemClickDelegate(OnProgressBar_UseItem), vParams);
            }
        }

        void OnProgressBar_UseItem(object[] objects)
        {
            var itemData = objects[0] as Tab_CommonItem;
            // The collect progress bar is keyed by the item row's Id. Only its finish callback is
            // supplied.
            GroupPointManager.ShowCollectProgressBar(ELifeSkillId.LifeSkill_Item_CreateMonster, itemData.Id, null, OnUseItemProgressBarFinish, null);
        }

        void OnUseItemProgressBarFinish()
        {
            // When the bar completes, the animation state returns to normal and the player enters
            // auto combat.
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            EnterAutoCombat();
        }

        void OnUseMountItemOk()
        {
            // Sends one use of the stored mount item and resets the stored guid to -1 first, so a
            // repeated callback would send -1. This path skips CheckUseItem.
            CG_USE_ITEM msg = new CG_USE_ITEM();
            msg.ItemGuid = m_CurUseMountItemGuid;
            msg.ItemNum = 1;
            m_CurUseMountItemGuid = -1;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// A count of zero passes; only a negative count fails. A missing table row or a negative
        /// UseLogicId fails silently. Only the cooldown check can show a tip, and only when
        /// bNotifyTips is set.
        /// </summary>
        public bool CheckUseItem(CItem item, bool bNotifyTips = true)
        {
            if (item.ItemCount < 0)
                return false;

            if (item.GetCommonItemTab == null)
                return false;

            //CD检查
            if (!GameManager.gameManager.PlayerDataPool.CoolDownData.WhetherOutCd(item.GetCommonItemTab.CooldownId))
            {
                if (bNotifyTips)
                {
                    MessageTipManager.ShowTips(11617);
                }

                return false;
            }
            if (item.GetCommonItemTab.UseLogicId < 0)
                return false;

            return true;
        }

        public void DeleteItem(CItem item, int delCount = 1, bool bConfirmed = false)
        {
            // The server request goes out only after CheckDeleteItem passes.
            if (!CheckDeleteItem(item, delCount))
                return;

            CG_Delete_ITEM download = new CG_Delete_ITEM();
            download.itemguid = item.ItemGuid;
            download.delcount = delCount;
            NetworkSystem.Instance.SendMessage(download);
        }

        /// <summary>
        /// A null item logs a warning and fails without a tip. A missing row, or a delCount larger
        /// than ItemCount, shows the same tip: count 3 with delCount 4 fails, while delCount 3
        /// leaves 0 and passes. An item that can't be thrown gets its own tip.
        /// </summary>
        public bool CheckDeleteItem(CItem item, int delCount = 1)
        {
            Tab_CommonItem Tab_vCommonItem = null;
            if (item != null)
            {
                Tab_vCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
            }
            else
            {
                LogModule.WarningLog("Obj_MainPlayer.CheckDeleteItem : item is null .");
                return false;
            }

            if (Tab_vCommonItem != null && item.ItemCount - delCount >= 0)
            {
                if (Tab_vCommonItem.CanThrow)
                {
                    return true;
                }
                else
                {
                    MessageTipManager.ShowTips(11608);
                    return false;
                }
            }
            else
            {
                MessageTipManager.ShowTips(11616);
                return false;
            }
        }

        public void SplitItem(CItem vItem, int nCount, bool bConfirmed)
        {
            // Every early return here is silent. The backpack must have a free slot, the item must
            // stack past 1, and more than one unit must be held.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
            {
                return;
            }

            if (vItem.GetCommonItemTab == null)
                return;

            if (vItem.GetCommonItemTab.MaxStackSize <= 1)
                return;

            if (vItem.ItemCount <= 1)
                return;

            CG_SplitItem_Ask msg = new CG_SplitItem_Ask();
            msg.ItemGuid = vItem.ItemGuid;
            msg.ItemCount = nCount;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Refuses only when the item has no units. Equipment is sold as type 1 and anything else
        /// as type 0. The message carries a single guid and count pair.
        /// </summary>
        public void SellItem(CItem vItem, int nCount, bool bConfirmed = false)
        {
            if (vItem.ItemCount < 1)
                return;

            CG_ShopSell_Ask msg = new CG_ShopSell_Ask();
            if (vItem.IsEquipMent())
            {
                msg.Type = 1;
            }
            else
            {
                msg.Type = 0;
            }
            msg.ItemGuids.Add(vItem.ItemGuid);
            msg.ItemNums.Add(nCount);
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Plays the sound and sends the request without calling CheckAddBackPackCapacity. Any
        /// limit check has to happen before this call.
        /// </summary>
        public void AddBackPackCapacity(int addCount = 1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22009, 1f);
            CG_Add_BackPack_Capacity download = new CG_Add_BackPack_Capacity();
            download.add_count = addCount;
            NetworkSystem.Instance.SendMessage(download);
        }

        public bool CheckAddBackPackCapacity(int addCount)
        {
            PlayerData data = GameManager.gameManager.PlayerDataPool;
            int ybCount = data.BagSizeYBUnlock;
            int totalCount = data.TotalBagSize;
            // Two limits apply. The total size after adding must not exceed the default size plus
            // BagMaxUnlock. For example, with default 40, max unlock 60 and total 95, adding 10
            // gives 105 > 100 and is refused.
            if (addCount + totalCount > GameManager.gameManager.PlayerDataPool.BagSizeDefault + GameDefines.BagMaxUnlock)
            {
                MessageTipManager.ShowTips(11613);
                return false;
            }

            // The second limit covers the slots already unlocked this way: their count after
            // adding must not exceed BagMaxUnlock on its own.
            if (addCount + ybCount > GameDefines.BagMaxUnlock)
            {
                MessageTipManager.ShowTips(11613);
                return false;
            }
            return true;
        }

        // 计算f_id到t_id解锁背包栏位所需的花费
        public int GetSumOfRequireValue(int f_id, int t_id)
        {
            int sum = 0;
            DataInstance<Tab_PackageUnlock> data = DataInstance<Tab_PackageUnlock>.Instance;
            if (data == null)
            {
                LogModule.ErrorLog("Obj_MainPlayer.GetSumOfRequireValue : Data is null .");
                return sum;
            }

            // Both ends of the id range count and missing rows are skipped. For example, f_id 3
            // and t_id 5 sum rows 3, 4 and 5, and f_id greater than t_id returns 0.
            for (int i = f_id; i < t_id + 1; i++)
            {
                Tab_PackageUnlock unlcokData = data.GetDataById(i);
                if (unlcokData != null)
                {
                    sum += unlcokData.RequireValue;
                }
            }
            return sum;
        }

        // 只从背包里装备
        public void EquipItemInBackPack(CItem item, long guidSwap = -1)
        {
            // ItemTool.CanEquipItem gates even the ring choice below. EquipEquip later checks
            // again with its second argument set to true.
            if (!ItemTool.CanEquipItem(item))
                return;

            Tab_EquipAttr equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
            int component = equipAttr.Component;

            CItemContainer container = GameManager.gameManager.PlayerDataPool.EquipPack;

            // When the left ring slot is already filled, UIEquipRing's UI opens so the player can
            // choose a slot, and the equip request is left to that UI.
            if ((int)(EquipComponent.RingLeft) == component && container.GetEquipedItemByComponent((int)EquipComponent.RingLeft) != null)
            {
                UIManager.ShowUI(238, UIEquipRing.OnOpenUI, item, false);
                return;
            }

            EquipEquip(item, guidSwap);
        }

        public void UnEquipedEquip(Games.Item.CItem vItem)
        {
            // The unequip request goes out only if ItemTool.CanUnEquipItem allows it.
            if (!ItemTool.CanUnEquipItem(vItem))
            {
                return;
            }

            CG_UNEQUIP_ITEM download = new CG_UNEQUIP_ITEM();
            download.equipguid = vItem.ItemGuid;
            NetworkSystem.Instance.SendMessage(download);
        }

        public void EquipEquip(CItem item, long guidSwap = -1)
        {
            if (!ItemTool.CanEquipItem(item, true))
            {
                return;
            }
            CG_EQUIP_ITEM download = new CG_EQUIP_ITEM();
            download.EquipGuid = item.ItemGuid;
            // A guidSwap of -1 means no swap, so GuidSwap is set only when another value is given.
            if (guidSwap != -1)
            {
                download.GuidSwap = guidSwap;
            }
            NetworkSystem.Instance.SendMessage(download);
        }
    }
}
