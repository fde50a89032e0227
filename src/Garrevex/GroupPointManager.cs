/*
 * Handles the client side of collecting from scene group points. It spawns client-only point
 * objects for each scene and for accepted missions, and indexes them by group point table id. When
 * a point is picked, either by a click or from the queue filled by AutoSearchByCollectItemId, it
 * builds a path there with AutoSearch.BuildPath. On arrival it either shows a collect icon through
 * Event_ShowCollectIcon or goes straight to OnAutoSearchFinish_CollectItem_Single; both routes end
 * in ExecGroupPoint, which turns the table type into a life skill and starts the progress bar. The
 * progress-bar callbacks play and stop effects using m_CurrentGroupPoint, m_CurrentGroupPointId,
 * m_SkillId and PlayerPlayEffectId, so those must be set before the bar starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// The static ShowCollectProgressBar writes m_SkillId through
    /// GameManager.gameManager.GroupPointsManager rather than through an instance reference, so
    /// this class relies on that shared instance being the one whose callbacks run.
    /// </summary>
    public class GroupPointManager
    {
        /// <summary>
        /// Entry point for picking a point object. It validates the point, moves the highlight
        /// effect, records the point as current, then dispatches on the table Type to one of the
        /// Goto helpers that path-find to it.
        /// </summary>
        public void PickUpGroupPoint(GameObject go)
        {
            // A point cannot be picked while the main player is casting, so a running collect
            // skill is never replaced by a new click.
            if (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
            {
                return;
            }
            // Reuses the Obj_GroupPoint component on the object, or creates one; a null result
            // ends the pick without any tip.
            Obj_GroupPoint objItem = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(go, true);
            if (objItem != null)
            {
                if (objItem.IsHide)
                {
                    return;
                }
                // Only these listed model ids and group point ids get effect 304. Any earlier
                // current point loses it first, so at most one point shown through this path
                // carries it at a time.
                if (objItem.ModelID == 980000 ||
                    objItem.ModelID == 980001 ||
                    objItem.ModelID == 999898 ||
                    objItem.ModelID == 999899 ||
                    objItem.GroupPointId == 6008 ||
                    objItem.GroupPointId == 6009 ||
                    objItem.GroupPointId == 6010 ||
                    objItem.ModelID == 89003 ||
                    objItem.ModelID == 89004 ||
                    objItem.ModelID == 89005)
                {
                    if (m_CurrentGroupPoint != null)
                    {
                        m_CurrentGroupPoint.StopEffect(304);
                    }
                    objItem.PlayEffect(304, null, null, 1.0f);
                }
                // The point becomes current before the table lookup and before any Goto check, so
                // it stays current even if the pick is rejected further down.
                m_CurrentGroupPoint	= objItem;
                m_CurrentGroupPointId = objItem.GroupPointId;
                Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(objItem.GroupPointId);
                if (tableData == null)
                {
                    return;
                }
                // The target keeps only x and z, plus the running scene id; height is left to
                // AutoSearch.
                var autoSearch = new AutoSearchPoint(
                    GameManager.gameManager.RunningScene,
                    go.transform.position.x,
                    go.transform.position.z);
                // The server-box, gold box, crystal, battlefield, time-limited battlefield and
                // ShenYu flag types always allow flying and mounting. Mission types take those
                // flags from their mission row. Item_CreateMonster, SceneBuff, Teleporter,
                // ChangeScene and unknown types do nothing.
                switch ((ELifeSkillType)tableData.Type)
                {
                    case ELifeSkillType.Type_GroupPoint_ServerBox:
                    case ELifeSkillType.Type_GoldBox:
                    case ELifeSkillType.Type_Crystal:
                    case ELifeSkillType.Type_Battlefield:
                    case ELifeSkillType.Type_Battlefield2:
                    case ELifeSkillType.Type_ProgressBattlefieldTimeLimit:
                    case ELifeSkillType.Type_ShenYuFlag:
                        GotoPickupGroupPoint(autoSearch, true, true, objItem);
                        break;
                    case ELifeSkillType.Type_Mission_SceneGroupPoint:
                        // In a destiny copy scene, mission scene points can be picked only when
                        // CopySceneStage is 3. In any other scene the stage is not checked.
                        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene) 
                            && GameManager.gameManager.PlayerDataPool.CopySceneStage != 3)
                        {
                            break;
                        }
                        GotoPickUpMissionPoint(autoSearch, objItem);
                        break;
                    case ELifeSkillType.Type_Mission_RandomGroupPoint:
                        GotoPickUpMissionPoint(autoSearch, objItem);
                        break;
                    case ELifeSkillType.Type_GuildBattleFlag:
                        GotoPickUpGuildBattleFlag(autoSearch, objItem, go);
                        break;
                    case ELifeSkillType.Type_TuTeng:
                        GotoPickUpTuTeng(autoSearch, objItem);
                        break;
                    case ELifeSkillType.Type_Item_CreateMonster:
                    case ELifeSkillType.Type_SceneBuff:
                    case ELifeSkillType.Type_Teleporter:
                    case ELifeSkillType.Type_ChangeScene:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a table type to the matching ELifeSkillId and target id, then starts the progress
        /// bar with OnProgressStart as its start callback. Server-spawned types target ServerID,
        /// scene mission points target SceneGroupPointId and random mission points target
        /// MissionId. Types with no case start nothing.
        /// </summary>
        private void ExecGroupPoint(ELifeSkillType eLifeSkillType, Obj_GroupPoint vObjGroupPoint, ProgressBarLogic.ProgressDelegate breakDelegate, ProgressBarLogic.ProgressDelegate finishDelegate)
        {
            switch (eLifeSkillType)
            {
                case ELifeSkillType.Type_GroupPoint_ServerBox:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_GroupPoint_ServerBox, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_Mission_SceneGroupPoint:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_SceneGroupPoint_Mission, vObjGroupPoint.SceneGroupPointId, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_Mission_RandomGroupPoint:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_RandomGroupPoint_Mission, vObjGroupPoint.MissionId, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_GuildBattleFlag:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_GuildBattleFlag, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_GoldBox:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_GoldBox, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_Crystal:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_Crystal, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_TuTeng:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_TuTeng, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                // Both battlefield types share one life skill id.
                case ELifeSkillType.Type_Battlefield:
                case ELifeSkillType.Type_Battlefield2:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_Battlefield, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_ProgressBattlefieldTimeLimit:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_ProgressBattlefieldTimeLimit, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_ShenYuFlag:
                    {
                        ShowCollectProgressBar(ELifeSkillId.LifeSkill_ShenYuFlag, vObjGroupPoint.ServerID, breakDelegate, finishDelegate, OnProgressStart);
                        break;
                    }
                case ELifeSkillType.Type_Item_CreateMonster:
                case ELifeSkillType.Type_SceneBuff:
                case ELifeSkillType.Type_Teleporter:
                case ELifeSkillType.Type_ChangeScene:
                default:
                    break;
            }
        }

        /// <summary>
        /// A MissionId of -1, or a mission with no table row, ends the pick silently. Otherwise
        /// IsUseFlyPath and IsUseMount from the mission row go to GotoPickupGroupPoint.
        /// </summary>
        private void GotoPickUpMissionPoint(AutoSearchPoint endPoint, Obj_GroupPoint vObjGroupPoint)
        {
            int data = vObjGroupPoint.MissionId;
            if (data != -1)
            {
                Tab_MissionBase tableData = DataInstance<Tab_MissionBase>.Instance.GetDataById(data);
                if (tableData != null)
                {
                    GotoPickupGroupPoint(endPoint, tableData.IsUseFlyPath, tableData.IsUseMount, vObjGroupPoint);
                }
            }
        }

        /// <summary>
        /// The object is passed on only here, so only guild battle flags get the marker effect
        /// created under their EffectPoint child.
        /// </summary>
        private void GotoPickUpGuildBattleFlag(AutoSearchPoint endPoint, Obj_GroupPoint vObjGroupPoint, GameObject go = null)
        {
            if (!vObjGroupPoint.CanPickUpGuildBattleFlag())
            {
                return;
            }
            GotoPickupGroupPoint(endPoint, true, true, vObjGroupPoint, go);
        }

        /// <summary>
        /// Same shape as the guild flag path, but the permission check is CanPickUpTuTeng and no
        /// marker effect is made.
        /// </summary>
        private void GotoPickUpTuTeng(AutoSearchPoint endPoint, Obj_GroupPoint vObjGroupPoint)
        {
            if (!vObjGroupPoint.CanPickUpTuTeng())
            {
                return;
            }
            GotoPickupGroupPoint(endPoint, true, true, vObjGroupPoint, null);
        }

        /// <summary>
        /// The parameter order here is (bIsUseFly, bIsUseMount). GotoPickUpMissionPoint passes
        /// (IsUseFlyPath, IsUseMount) into it positionally.
        /// </summary>
        private void GotoPickupGroupPoint(AutoSearchPoint endPoint, bool bIsUseFly, bool bIsUseMount, Obj_GroupPoint vGroupPoint, GameObject go = null)
        {
            // Nothing happens while the player is in a team ship: no path and no tip.
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeamShip())
            {
                return;
            }
            Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vGroupPoint.GroupPointId);
            if (tableData != null && vGroupPoint != null)
            {
                // Group points 6008, 6009 and 6010 are capped against the guild's GuildRefineForce
                // counts. 6008 is checked against HighNum and Legend, 6009 against MidNum and
                // Special, and 6010 against LowNum and Vip.
                if (vGroupPoint.GroupPointId == 6008
                    || vGroupPoint.GroupPointId == 6009
                    || vGroupPoint.GroupPointId == 6010)
                {
                    // A MissionEventId from 200 to 300, both ends included, blocks these three
                    // points with no tip.
                    if (GameManager.gameManager.PlayerDataPool.MissionEventId >= 200 &&
                        GameManager.gameManager.PlayerDataPool.MissionEventId <= 300)
                    {
                        return;
                    }
                    int Vip = 7;
                    int Special = 5;
                    int Legend = 2;
                    int num = 0;
                    // Each cap is a base value plus a VIPList entry read at the player's VipLvl
                    // from VIPLimit rows 25, 26 and 27. For example, with VipLvl 3 and VIPList[3]
                    // equal to 2 in all three rows, Vip is 9, Special is 7 and Legend is 4, so
                    // vipTotalLimit is 20.
                    Tab_VIPLimit vipVipLimit = DataInstance<Tab_VIPLimit>.Instance.GetDataById(25);
                    Tab_VIPLimit vipSpecialLimit = DataInstance<Tab_VIPLimit>.Instance.GetDataById(26);
                    Tab_VIPLimit vipLegendLimit = DataInstance<Tab_VIPLimit>.Instance.GetDataById(27);
                    if (vipVipLimit != null)
                    {
                        int curVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
                        if (curVipLvl >= 0 && curVipLvl < vipVipLimit.VIPList.Count)
                        {
                            num = vipVipLimit.VIPList[curVipLvl];
                        }
                    }
                    Vip += num;
                    if (vipSpecialLimit != null)
                    {
                        int curVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
                        if (curVipLvl >= 0 && curVipLvl < vipSpecialLimit.VIPList.Count)
                        {
                            num = vipSpecialLimit.VIPList[curVipLvl];
                        }
                    }
                    Special += num;
                    if (vipLegendLimit != null)
                    {
                        int curVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
                        if (curVipLvl >= 0 && curVipLvl < vipLegendLimit.VIPList.Count)
                        {
                            num = vipLegendLimit.VIPList[curVipLvl];
                        }
                    }
                    Legend += num;
                    int vipTotalLimit = Vip + Special + Legend;
                    int warforceDic = GameManager.gameManager.GuildManager.GuildRefineForce.HighNum + GameManager.gameManager.GuildManager.GuildRefineForce.MidNum + GameManager.gameManager.GuildManager.GuildRefineForce.LowNum;
                    // If the chosen point's own count has reached its cap, a tip is shown and the
                    // pick ends. Tip 10321 is used when the summed counts have also reached
                    // vipTotalLimit, and 10320 otherwise. Using the numbers above, HighNum 4 on
                    // 6008 with a total of 12 shows 10320.
                    if ((vGroupPoint.GroupPointId == 6008 && GameManager.gameManager.GuildManager.GuildRefineForce.HighNum >= Legend) ||
                        (vGroupPoint.GroupPointId == 6009 && GameManager.gameManager.GuildManager.GuildRefineForce.MidNum >= Special) ||
                        (vGroupPoint.GroupPointId == 6010 && GameManager.gameManager.GuildManager.GuildRefineForce.LowNum >= Vip))
                    {
                        if (warforceDic >= vipTotalLimit)
                        {
                            MessageTipManager.ShowTips(10321);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(10320);
                        }
                        return;
                    }
                }
                if (go != null)
                {
                    EffectManager.Instance.CreateEffect("WSPlayer/WSPublic/7_public_points_02", go.transform.Find("EffectPoint").gameObject, 0);
                }
                // An IconPath of "Nil" means no icon. Points with an icon show it on arrival and
                // wait for a click; points without one start collecting at once, and their single
                // collect ends in OnSingleFinish. BuildPath takes the mount flag before the fly
                // flag.
                if (!"Nil".Equals(tableData.IconPath))
                {
                    GameManager.gameManager.AutoSearch.BuildPath(endPoint, bIsUseMount, bIsUseFly, tableData.StopRange, ShowCollectItemIcon, vGroupPoint);
                }
                else
                {
                    // The trailing arguments match the objects layout that
                    // OnAutoSearchFinish_CollectItem_Single reads: point, group point id, break
                    // delegate and finish delegate.
                    GameManager.gameManager.AutoSearch.BuildPath(endPoint, bIsUseMount, bIsUseFly, tableData.StopRange, OnAutoSearchFinish_CollectItem_Single, vGroupPoint, vGroupPoint.GroupPointId, (ProgressBarLogic.ProgressDelegate)OnBreak, (ProgressBarLogic.ProgressDelegate)OnSingleFinish);
                }
                return;
            }
            // Reached only when the group point row is missing.
            MessageTipManager.ShowTips(11408);
        }

        /// <summary>
        /// Starts a queued collect run: a count of zero or less is ignored. Otherwise the queue is
        /// rebuilt to exactly count entries and the first one is walked to. Later entries are taken
        /// by OnFinish through FindOnNextFrame.
        /// </summary>
        public void AutoSearchByCollectItemId(bool isUseFlyPath, bool isUseMount, int nGroupPointId, int count)
        {
            if (count <= 0)
            {
                return;
            }
            GenerateOrderObj(nGroupPointId, count);
            FindNextGroupPoint(isUseMount, isUseFlyPath);
        }

        /// <summary>
        /// Arrival or icon-click handler. objects[0] is the point and objects[1] its group point
        /// id. The break and finish delegates at indexes 2 and 3 are read only when more than three
        /// entries are present; otherwise both stay null.
        /// </summary>
        void OnAutoSearchFinish_CollectItem_Single(params object[] objects)
        {
            Obj_GroupPoint groupPoint = objects[0] as Obj_GroupPoint;
            ProgressBarLogic.ProgressDelegate finishDelegate = null;
            ProgressBarLogic.ProgressDelegate breakDelegate = null;
            // The id is converted before the point is checked, so that a despawned point, which
            // reads as null, can still report a message for its table row.
            int groupPointId = Convert.ToInt32(objects[1]);
            if (objects.Length > 3)
            {
                if (objects[2] != null)
                {
                    breakDelegate = objects[2] as ProgressBarLogic.ProgressDelegate;
                }
                if (objects[3] != null)
                {
                    finishDelegate = objects[3] as ProgressBarLogic.ProgressDelegate;
                }
            }
            if (groupPoint != null)
            {
                // A point whose GameObject is gone shows the generic tip 11408 instead of starting
                // a skill.
                if (groupPoint.gameObject == null)
                {
                    MessageTipManager.ShowTips(11408);
                    return;
                }
                // In a destiny copy scene, collecting is refused while the temporary backpack
                // holds anything, or while the main backpack has fewer than 5 free slots.
                if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
                {
                    if (GameManager.gameManager.PlayerDataPool.TmpBackPack.ItemList.Count > 0)
                    {
                        MessageTipManager.ShowTips(11633);
                        return;
                    }

                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 5)
                    {
                        MessageTipManager.ShowTips(160063);
                        return;
                    }
                }
                Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
                if (player != null)
                {
                    // The player faces the point before the skill starts, so the collect animation
                    // points at it.
                    player.FaceTo(groupPoint.Position);
                    Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(groupPoint.GroupPointId);
                    if (tableData != null)
                    {
                        ExecGroupPoint((ELifeSkillType)tableData.Type, groupPoint, breakDelegate, finishDelegate);
                    }
                }
            }
            else if (groupPointId != -1)
            {
                Tab_GroupPoint vGroupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(groupPointId);
                if (vGroupPointData != null && vGroupPointData.DelDict != -1)
                {
                    MessageTipManager.ShowTips(vGroupPointData.DelDict);
                }
                else
                {
                    MessageTipManager.ShowTips(11408);
                }
                CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
            }
        }

        /// <summary>
        /// Rebuilds m_cacheFindObjList as the collect queue for one group point id. The old queue
        /// is always dropped first, so an unknown id or an empty list leaves the queue empty and
        /// FindNextGroupPoint does nothing.
        /// </summary>
        private void GenerateOrderObj(int nGroupPointId, int nCount)
        {
            m_cacheFindObjList = new List<GameObject>();
            List<GameObject> listObjs;
            if (!m_GroupDict.TryGetValue(nGroupPointId, out listObjs))
            {
                return;
            }

            if (listObjs.Count <= 0)
            {
                return;
            }
            m_cacheFindObjList.AddRange(listObjs);

            var pos = Singleton<ObjManager>.Instance.MainPlayer.Position;
            // This sorts by 2D distance from the player so the nearest point comes first. The
            // distances are compared directly, so any difference orders the points.
            m_cacheFindObjList.Sort((g1, g2) => MyUtility.GetDistance2D(pos, g1.transform.position).CompareTo(MyUtility.GetDistance2D(pos, g2.transform.position)));

            // The queue is padded with its last, farthest entry, or cut, until it holds exactly
            // nCount entries. For example, points a, b and c with a count of 5 give a, b, c, c, c,
            // and a count of 2 gives a, b.
            if (nCount > m_cacheFindObjList.Count)
            {
                for (int i = m_cacheFindObjList.Count; i < nCount; i++)
                {
                    m_cacheFindObjList.Add(m_cacheFindObjList[m_cacheFindObjList.Count - 1]);
                }
            }
            else if (nCount < m_cacheFindObjList.Count)
            {
                m_cacheFindObjList.RemoveRange(nCount, m_cacheFindObjList.Count - nCount);
            }
        }

        /// <summary>
        /// The parameter order here is (isUseMount, isUseFlyPath). AutoSearchByCollectItemId passes
        /// (isUseMount, isUseFlyPath) into it positionally.
        /// </summary>
        private void FindNextGroupPoint(bool isUseMount, bool isUseFlyPath)
        {
            // Takes the head of the queue and removes it after the path or icon is started, so
            // each call uses up one entry, including repeated padding entries.
            if (m_cacheFindObjList.Count > 0)
            {
                GameObject go = m_cacheFindObjList[0];
                // This uses Unity's overloaded bool conversion, so a destroyed object is skipped
                // here but still removed from the queue below.
                if (go)
                {
                    Obj_GroupPoint objItem = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(go, true);
                    if (objItem != null)
                    {
                        if (objItem.gameObject == null)
                        {
                            return;
                        }
                        // The current point is updated here too, because the progress-bar
                        // callbacks read m_CurrentGroupPoint and m_CurrentGroupPointId.
                        m_CurrentGroupPoint = objItem;
                        m_CurrentGroupPointId = objItem.GroupPointId;
                        Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(objItem.GroupPointId);
                        if (tableData != null)
                        {
                            bool bIsUseIcon = !"Nil".Equals(tableData.IconPath);
                            AutoSearchPoint endPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, go.transform.position.x, go.transform.position.z);
                            if (bIsUseIcon)
                            {
                                // Icon points within 3.5 units in 2D show the icon at once.
                                // Farther ones path to within 2.0 units first, rather than the
                                // table StopRange used for single picks.
                                if (MyUtility.GetDistance2D(Singleton<ObjManager>.Instance.MainPlayer.Position, endPoint.Position) > 3.5f)
                                {
                                    GameManager.gameManager.AutoSearch.BuildPath(endPoint, isUseMount, isUseFlyPath, 2.0f, ShowCollectItemIcon, objItem);
                                }
                                else
                                {
                                    ShowCollectItemIcon(objItem);
                                }
                            }
                            else
                            {
                                // The finish delegate here is OnFinish rather than OnSingleFinish,
                                // which is what moves a queued run on to the next entry.
                                GameManager.gameManager.AutoSearch.BuildPath(endPoint, isUseMount, isUseFlyPath, 2.0f, OnAutoSearchFinish_CollectItem_Single, objItem, objItem.GroupPointId, (ProgressBarLogic.ProgressDelegate)OnBreak, (ProgressBarLogic.ProgressDelegate)OnFinish);
                            }
                        }
                    }
                }
                m_cacheFindObjList.RemoveAt(0);
            }
        }

        /// <summary>
        /// BuildPath callback for icon points; objects[0] is the point. A non-point entry does
        /// nothing. The icon is shown with m_bDisableByClick false.
        /// </summary>
        private void ShowCollectItemIcon(params object[] objects)
        {
            Obj_GroupPoint objItem = objects[0] as Obj_GroupPoint;
            if (objItem != null)
            {
                ShowIconUI(objItem, false);
            }
        }

        /// <summary>
        /// objects[0] must hold a boxed int scene object id. A found group point is run through the
        /// normal click path, PickUpGroupPoint.
        /// </summary>
        public void ShowGoldServerBox(params object[] objects)
        {
            int ObjId = (int)objects[0];
            Obj_GroupPoint vGroupPoint = Singleton<ObjManager>.Instance.FindObjInScene(ObjId) as Obj_GroupPoint;
            if (vGroupPoint != null)
            {
                PickUpGroupPoint(vGroupPoint.gameObject);
            }
        }

        /// <summary>
        /// Fires Event_ShowCollectIcon with the icon from the point's ProgressBase row and a click
        /// callback. The objs array has the same four-slot layout that
        /// OnAutoSearchFinish_CollectItem_Single reads, with OnFinish as the finish delegate, so an
        /// icon click can also continue a queued run.
        /// </summary>
        private void ShowIconUI(Obj_GroupPoint vObjGroupPoint, bool m_bDisableByClick)
        {
            if (vObjGroupPoint != null)
            {
                object[] objs = new object[4];
                objs[0] = vObjGroupPoint;
                objs[1] = vObjGroupPoint.GroupPointId;
                objs[2] = (ProgressBarLogic.ProgressDelegate)OnBreak;
                objs[3] = (ProgressBarLogic.ProgressDelegate)OnFinish;

                Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vObjGroupPoint.GroupPointId);
                string realIconPath = string.Empty;
                // Group point 503 is refused with tip 3607 when the EMD_ServerBoxTimes mission
                // data, taken mod 1000, is zero or less. For example, 2005 gives 5 and is allowed,
                // while 3000 gives 0 and is refused.
                if (vObjGroupPoint.GroupPointId == 503)
                {
                    int ServerBoxCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ServerBoxTimes) % 1000;
                    if (ServerBoxCount <= 0)
                    {
                        MessageTipManager.ShowTips(3607);
                        return;
                    }
                }
                Tab_ProgressBase cacheProgressBar = DataInstance<Tab_ProgressBase>.Instance.GetDataById(tableData.ProgressBase);
                if (cacheProgressBar != null)
                {
                    // If the ProgressBase row is missing, the icon path stays empty but the event
                    // is still fired.
                    realIconPath = cacheProgressBar.Icon;
                }
                CEventManager.Instance.FireEvent<bool, string, GroupPointCollectLogic.CollectItemClickDelegate, object[]>(EEventType.Event_ShowCollectIcon, m_bDisableByClick, realIconPath, OnAutoSearchFinish_CollectItem_Single, objs);
            }
            else
            {
                // A null point reopens the progress bar notification instead of showing an icon.
                CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
            }
        }

        /// <summary>
        /// Start callback given to the progress bar by ExecGroupPoint. It plays the start effects
        /// and, in artifact scenes, turns the player to the current point's first model child, or
        /// to the model node itself when that child reads as null.
        /// </summary>
        public void OnProgressStart()
        {
            StartEffect();

            Tab_SceneClass TableData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (TableData == null)
            {
                return;
            }

            if (TableData.IsArtifact && m_CurrentGroupPoint != null)
            {
                Transform firstChild = m_CurrentGroupPoint.ModelNode.transform.GetChild(0);
                if (firstChild == null)
                {
                    firstChild = m_CurrentGroupPoint.ModelNode.transform;
                }
                Singleton<ObjManager>.Instance.MainPlayer.FaceTo(firstChild.position);
            }
        }

        /// <summary>
        /// Break callback: it only undoes what StartEffect and the skill animation started. Any
        /// queued entries stay in m_cacheFindObjList until the next run rebuilds it.
        /// </summary>
        public void OnBreak()
        {
            StopEffect();
        }

        /// <summary>
        /// Finish callback for queued and icon collects. It does the single-collect cleanup, plays
        /// the row's FinishedEffectID on the point when it is not -1, and then schedules the next
        /// queue entry.
        /// </summary>
        public void OnFinish()
        {
            OnSingleFinish();
            Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if (tableData != null)
            {
                if (m_CurrentGroupPoint != null && tableData.FinishedEffectID != -1)
                {
                    m_CurrentGroupPoint.PlayEffect(tableData.FinishedEffectID);
                }
            }
            StartCoroutineManager.inst.StartCoroutine(FindOnNextFrame());
        }

        /// <summary>
        /// Waits for the end of the frame so the finish handling completes before the next path is
        /// built. The next entry always paths without mount or flying, whatever flags started the
        /// run.
        /// </summary>
        IEnumerator FindOnNextFrame()
        {
            yield return new WaitForEndOfFrame();
            if (m_cacheFindObjList.Count > 0)
            {
                FindNextGroupPoint(false, false);
            }
        }

        /// <summary>
        /// Returns true only when a current point exists and its row has a FinishedEffectID other
        /// than -1. In that case the highlight effect 304 is stopped on the point as well.
        /// </summary>
        public bool CheckIfNeedDelayDelete()
        {
            Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if (tableData != null)
            {
                if (m_CurrentGroupPoint != null && tableData.FinishedEffectID != -1)
                {
                    m_CurrentGroupPoint.StopEffect(304);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finish callback for single, non-icon collects; OnFinish also calls it. It stops the
        /// start effects and then applies the row's finish animation, effect clearing, bubble text
        /// and artifact hiding to the current point. Each step is skipped when its id is -1 or its
        /// flag is off.
        /// </summary>
        public void OnSingleFinish()
        {
            StopEffect();
            Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if (tableData != null)
            {
                if (m_CurrentGroupPoint != null)
                {
                    if (tableData.FinishAnimId != -1)
                    {
                        m_CurrentGroupPoint.Play(tableData.FinishAnimId);
                    }

                    //不需要常驻特效，则释放掉
                    if (!(tableData.IsDelete) && tableData.AchieveEffect)
                    {
                        m_CurrentGroupPoint.ClearEffect();
                    }

                    //释放显示泡泡特效
                    if (tableData.PStrId != -1)
                    {
                        m_CurrentGroupPoint.ShowPaoPao(tableData.PStrId, tableData.PLifeTime, tableData.PShowInChat);
                    }

                    CheckArtifactCopy(tableData);
                }
            }
        }

        /// <summary>
        /// For rows with IsDelete set and Type 1, every active object registered under that row's
        /// Id is hidden with SetActive(false), not destroyed. Hidden objects stay in m_GroupDict.
        /// </summary>
        private void CheckArtifactCopy(Tab_GroupPoint vGroupPoint)
        {
            if (vGroupPoint.IsDelete && vGroupPoint.Type == 1)
            {
                List<GameObject> listObjs = m_GroupDict[vGroupPoint.Id];
                if (listObjs != null && listObjs.Count > 0)
                {
                    for (int i = 0; i < listObjs.Count; i++)
                    {
                        if (listObjs[i].activeSelf)
                        {
                            listObjs[i].SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays the progress effects and records the player effect id in PlayerPlayEffectId, so
        /// StopEffect stops the same one. The id is reset to -1 first, so if nothing plays, nothing
        /// is stopped later.
        /// </summary>
        private void StartEffect()
        {
            PlayerPlayEffectId = -1;
            Obj_MainPlayer objMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (objMainPlayer == null)
            {
                return;
            }

            Tab_GroupPoint tableData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if (tableData != null)
            {
                //玩家进度条类型特效
                if (Singleton<ObjManager>.Instance.MainPlayer.IsBloodAwake)
                {
                    if (tableData.PlayerInBloodEffect != -1)
                    {
                        objMainPlayer.PlayEffect(tableData.PlayerInBloodEffect);
                        PlayerPlayEffectId = tableData.PlayerInBloodEffect;
                    }
                }
                else
                {
                    // Outside blood awake, MenPai 10, 20, 30 and 40 select the KZ, HL, CK and YJ
                    // effect columns. Any other MenPai value plays no player effect.
                    switch (objMainPlayer.MenPai)
                    {
                        case 10:
                            {
                                if (tableData.PlayerKZEffectId != -1)
                                {
                                    objMainPlayer.PlayEffect(tableData.PlayerKZEffectId);
                                    PlayerPlayEffectId = tableData.PlayerKZEffectId;
                                }
                                break;
                            }
                        case 20:
                            {
                                if (tableData.PlayerHLEffectId != -1)
                                {
                                    objMainPlayer.PlayEffect(tableData.PlayerHLEffectId);
                                    PlayerPlayEffectId = tableData.PlayerHLEffectId;
                                }
                                break;
                            }
                        case 30:
                            {
                                if (tableData.PlayerCKEffectId != -1)
                                {
                                    objMainPlayer.PlayEffect(tableData.PlayerCKEffectId);
                                    PlayerPlayEffectId = tableData.PlayerCKEffectId;
                                }
                                break;
                            }
                        case 40:
                            {
                                if (tableData.PlayerYJEffectId != -1)
                                {
                                    objMainPlayer.PlayEffect(tableData.PlayerYJEffectId);
                                    PlayerPlayEffectId = tableData.PlayerYJEffectId;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }

                //进度条拥有者自己特效
                if (m_CurrentGroupPoint != null)
                {
                    if (tableData.SelfEffectId != -1)
                    {
                        m_CurrentGroupPoint.PlayEffect(tableData.SelfEffectId);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the collect state: it stops the start-motion effect of the skill recorded in
        /// m_SkillId, and resets the player's animation unless the player is walking or dead. It
        /// then stops the effects that StartEffect recorded.
        /// </summary>
        private void StopEffect()
        {
            Obj_MainPlayer objMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (objMainPlayer == null)
            {
                return;
            }

            Tab_SkillEx skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_SkillId);
            if (skillExData != null)
            {
                Tab_Animation animationData = DataInstance<Tab_Animation>.Instance.GetDataById(skillExData.SatrtMotionId);
                if (animationData != null)
                {
                    objMainPlayer.AnimLogic.StopAnimEffect(animationData);
                }
            }

            if (objMainPlayer.CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_WALK
                && objMainPlayer.CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_DEATH)
            {
                // In destiny copy scenes, animation 47 is played instead of returning to
                // STATE_NORMOR.
                if (GameManager.gameManager.TheDestinyManager.IsDestinyCopySecneId(GameManager.gameManager.PlayerDataPool.CopySceneId))
                {
                    objMainPlayer.AnimLogic.Play(47);
                }
                else
                {
                    objMainPlayer.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
                }
            }

            //自己拾取状态特效停止
            Tab_GroupPoint tablePointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if (tablePointData != null)
            {
                // Only the recorded player effect is stopped. If the player's MenPai or
                // blood-awake state changed during the bar, the recorded id still matches what
                // StartEffect played.
                if (PlayerPlayEffectId != -1)
                {
                    objMainPlayer.StopEffect(PlayerPlayEffectId);
                    PlayerPlayEffectId = -1;
                }

                if (m_CurrentGroupPoint != null)
                {
                    if (tablePointData.SelfEffectId != -1)
                    {
                        m_CurrentGroupPoint.StopEffect(tablePointData.SelfEffectId);
                    }
                }
            }
        }

        /// <summary>
        /// Activates the life skill on the main player with the given target, and records the skill
        /// id for StopEffect. It then hands the start, break and finish delegates to the progress
        /// bar through Event_SetProgressBarDelegate. With no main player nothing happens, and no
        /// delegate is set.
        /// </summary>
        public static void ShowCollectProgressBar(ELifeSkillId skillId, int targetId, ProgressBarLogic.ProgressDelegate breakDelegate = null, ProgressBarLogic.ProgressDelegate finishDelegate = null, ProgressBarLogic.ProgressDelegate initDelegate = null)
        {
            Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
            if (player != null)
            {
                player.ActiveSkill((int)skillId, targetId);
                GameManager.gameManager.GroupPointsManager.m_SkillId = (int)skillId;
                CEventManager.Instance.FireEvent(EEventType.Event_SetProgressBarDelegate, initDelegate, breakDelegate, finishDelegate);
            }
        }

        /// <summary>
        /// Spawns every client-only point listed for the running scene, then one point for each
        /// accepted random-point mission. Artifact scenes, and scenes with no SceneClass row, are
        /// skipped entirely.
        /// </summary>
        public void InitSceneGroupPoints()
        {
            int curSceneId = GameManager.gameManager.RunningScene;
            Tab_SceneClass sceneTableData = DataInstance<Tab_SceneClass>.Instance.GetDataById(curSceneId);
            if (sceneTableData == null)
            {
                return;
            }
            if (sceneTableData.IsArtifact)
            {
                return;
            }
            List<Tab_SceneGroupPoint> sceneGroupList = DataInstance<Tab_SceneGroupPoint>.Instance.ListData;
            for (int i = 0; i < sceneGroupList.Count; ++i)
            {
                Tab_SceneGroupPoint v = sceneGroupList[i];
                if (v != null)
                {
                    if (v.SceneID == curSceneId)
                    {
                        InitGroupPoint(v.GroupPointID, v.Id, 0.0f, 0.0f, -1, true);
                    }
                }
            }

            AddRandomGroupPoint();
        }

        /// 初始化神器场景的采集点
        private void InitArtifactSceneGroupPoints()
        {
            // Spawns the single scene group point linked to the artifact named by ShowArtifactId.
            // If either row is missing, nothing is spawned.
            int curArtifactId = GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId;
            Tab_ArtifactBase artifactBaseData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(curArtifactId);
            if (artifactBaseData != null)
            {
                Tab_SceneGroupPoint sceneGroupData = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(artifactBaseData.SceneGroupPointId);
                if (sceneGroupData != null)
                {
                    InitGroupPoint(sceneGroupData.GroupPointID, sceneGroupData.Id, 0.0f, 0.0f, -1, false);
                }
            }
        }

        /// <summary>
        /// Spawns and registers a point only when its row is client-only; server points and unknown
        /// ids return null. A scene group id of -1 uses the given x and z. Any other id takes
        /// position and facing from that SceneGroupPoint row, and if that row is missing the fields
        /// are left unset.
        /// </summary>
        public GameObject InitGroupPoint(int nGroupPointId, int nSceneGroupPointId, float fPosX = 0.0f, float fPosZ = 0.0f, int nMissionId = -1, bool nChangeScene = false)
        {
            Tab_GroupPoint tabGroupPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(nGroupPointId);
            if (tabGroupPoint != null)
            {
                if (tabGroupPoint.IsOnlyClient)
                {
                    Obj_Group_InitData initData = new Obj_Group_InitData();
                    initData.IsClient = true;
                    initData.m_nGroupPointId = nGroupPointId;
                    initData.m_nSceneGroupId = nSceneGroupPointId;
                    initData.m_nMissionId = nMissionId;
                    // A server id of -1 marks a purely client-side point. Server-spawned points
                    // target their ServerID in ExecGroupPoint instead.
                    initData.m_nServerId = -1;
                    initData.m_nModelId = tabGroupPoint.CharModelID;
                    if (nSceneGroupPointId == -1)
                    {
                        initData.m_fPosX = fPosX;
                        initData.m_fPosZ = fPosZ;
                    }
                    else
                    {
                        Tab_SceneGroupPoint tabSceneGroup = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(nSceneGroupPointId);
                        if (tabSceneGroup != null)
                        {
                            initData.m_fPosX = tabSceneGroup.PosX;
                            initData.m_fPosZ = tabSceneGroup.PosZ;
                            initData.m_fFaceDir = tabSceneGroup.FaceDirection;
                        }
                    }
                    GameObject go = Singleton<ObjManager>.Instance.CreateGroupPointObj(initData);

                    List<GameObject> listGroupPoints;
                    // The object is stored under the row Id. Repeated calls for the same id append
                    // to the list, so the list holds every live object of that point type.
                    if (!m_GroupDict.TryGetValue(tabGroupPoint.Id, out listGroupPoints))
                    {
                        listGroupPoints = new List<GameObject>();
                        m_GroupDict.Add(tabGroupPoint.Id, listGroupPoints);
                    }
                    listGroupPoints.Add(go);

                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// Spawns at most one point per mission id, kept in m_RandomGroupDict. Only missions with
        /// LogicType 3, or LogicType 14 whose Param[11] is 109, qualify, and only when Param[4] is
        /// positive and names the running scene.
        /// </summary>
        public void AddRandomGroupPoint(MissionUnit vMissionUnit)
        {
            if (!m_RandomGroupDict.ContainsKey(vMissionUnit.MissionId))
            {
                Tab_MissionBase tableData = DataInstance<Tab_MissionBase>.Instance.GetDataById(vMissionUnit.MissionId);
                if (tableData == null)
                {
                    return;
                }
                if ((tableData.LogicType != 3)
                    
                    &&  (tableData.LogicType != 14 
                            || vMissionUnit.Param[11] != 109))
                {
                    return;
                }

                int groupPointId = GameManager.gameManager.MissionManager.GetGroupPointId(vMissionUnit.MissionId);
                if (vMissionUnit.Param[4] > 0)
                {
                    // Param[4] packs the scene and position. For example, 12034056 gives scene 12,
                    // posX 34 and posZ 56. posX goes through integer division first, so both
                    // coordinates are whole numbers.
                    int sceneId = vMissionUnit.Param[4] / 1000000;
                    float posX = vMissionUnit.Param[4] % 1000000 / 1000;
                    float posZ = vMissionUnit.Param[4] % 1000;
                    if (sceneId != GameManager.gameManager.RunningScene)
                    {
                        return;
                    }
                    GameObject gameObject = InitGroupPoint(groupPointId, -1, posX, posZ, vMissionUnit.MissionId, false);
                    // The point is remembered only if an object was created. A non-client-only row
                    // leaves the mission unregistered, so the next call tries again.
                    if (gameObject)
                    {
                        m_RandomGroupDict.Add(vMissionUnit.MissionId, ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(gameObject));
                    }
                }
            }
        }

        /// <summary>
        /// Walks every mission the player has accepted. Missions in any other state are skipped.
        /// </summary>
        public void AddRandomGroupPoint()
        {
            Dictionary<int, MissionUnit> MissionDict = GameManager.gameManager.MissionManager.Missions.MissionDict;
            foreach (int id in MissionDict.Keys)
            {
                MissionUnit vMissionUnit = MissionDict[id];
                if (vMissionUnit.State == EMission_State.Mission_Accepted)
                {
                    AddRandomGroupPoint(vMissionUnit);
                }
            }
        }

        /// <summary>
        /// Removes a mission's random point from both maps and destroys its object. Unknown mission
        /// ids, or a stored null, change nothing.
        /// </summary>
        public void DestoryRandomGroupPoint(int nMissionId)
        {
            Obj_GroupPoint groupPoint;
            if (m_RandomGroupDict.TryGetValue(nMissionId, out groupPoint))
            {
                if (groupPoint != null)
                {
                    m_RandomGroupDict.Remove(nMissionId);
                    List<GameObject> listGroupPoints;
                    if (m_GroupDict.TryGetValue(groupPoint.GroupPointId, out listGroupPoints))
                    {
                        // The loop runs backwards, so removing a match does not shift entries that
                        // are still to be checked.
                        for (int i = listGroupPoints.Count - 1; i >= 0; i--)
                        {
                            if (listGroupPoints[i].Equals(groupPoint.gameObject))
                            {
                                listGroupPoints.Remove(listGroupPoints[i]);
                            }
                        }
                        GameObject.Destroy(groupPoint.gameObject);
                    }
                }
            }
        }

        /// <summary>
        /// Tells every registered object of the mission's group point type that this mission is
        /// active. Objects of other types are untouched.
        /// </summary>
        public void ActiveMissionGroupPoint(int nMissionId)
        {
            int groupPointId = GameManager.gameManager.MissionManager.GetGroupPointId(nMissionId);
            List<GameObject> listGroupPoints;
            if (m_GroupDict.TryGetValue(groupPointId, out listGroupPoints))
            {
                for (int i = 0; i < listGroupPoints.Count; i++)
                {
                    Obj_GroupPoint vMission = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(listGroupPoints[i]);
                    if (vMission != null)
                    {
                        vMission.ActiveMissionGroupPoint(nMissionId);
                    }
                }
            }
        }

        /// <summary>
        /// Records which group point type a mission activated. The first entry for a mission id is
        /// kept, and later calls with the same mission id are ignored.
        /// </summary>
        public void AddActiveMissionGroupPointDict(int nMissionId, int nGroupPointId)
        {
            if (!m_SceneGroupDict.ContainsKey(nMissionId))
            {
                m_SceneGroupDict.Add(nMissionId, nGroupPointId);
            }
        }

        /// <summary>
        /// Deactivates every object of the type recorded for the mission and drops the record. An
        /// unrecorded mission does nothing.
        /// </summary>
        public void DeAvctiveMissionGroupPoint(int nMissionId)
        {
            int groupPointId;
            if (m_SceneGroupDict.TryGetValue(nMissionId, out groupPointId))
            {
                m_SceneGroupDict.Remove(nMissionId);
                List<GameObject> listGroupPoints;
                if (m_GroupDict.TryGetValue(groupPointId, out listGroupPoints))
                {
                    for (int i = 0; i < listGroupPoints.Count; i++)
                    {
                        Obj_GroupPoint vMission = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(listGroupPoints[i]);
                        if (vMission != null)
                        {
                            vMission.DeActiveMissionGroupPoint();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Destroys every registered point object at once and empties m_GroupDict and
        /// m_RandomGroupDict. m_SceneGroupDict, the collect queue and the current point are left as
        /// they are.
        /// </summary>
        public void ClearSceneGroupPoint()
        {
            if (m_GroupDict == null)
            {
                return;
            }
            foreach (int key in m_GroupDict.Keys)
            {
                List<GameObject> listGroupPoints = m_GroupDict[key];
                for (int i = 0; i < listGroupPoints.Count; i++)
                {
                    Obj_GroupPoint vGroup = ObjFactory.Inst.GetComponent<Obj_GroupPoint>(listGroupPoints[i], null);
                    if (vGroup != null && vGroup.gameObject != null)
                    {
                        ObjFactory.Inst.RemoveComponent(vGroup);
                        GameObject.DestroyImmediate(vGroup.gameObject);
                    }
                }
            }
            m_GroupDict.Clear();
            m_RandomGroupDict.Clear();
        }
        /// <summary>
        /// Maps a group point table Id to every live scene object of that type. Spawning,
        /// activation, queuing and clearing all read it.
        /// </summary>
        private Dictionary<int, List<GameObject>> m_GroupDict = new Dictionary<int, List<GameObject>>();
        /// <summary>
        /// Ordered queue for a multi-point collect run; the head is the next target. It is rebuilt
        /// by GenerateOrderObj and used up by FindNextGroupPoint.
        /// </summary>
        private List<GameObject> m_cacheFindObjList = new List<GameObject>();
        /// <summary>
        /// Maps a mission id to the single random point spawned for it. This also blocks a second
        /// spawn for the same mission.
        /// </summary>
        private Dictionary<int, Obj_GroupPoint> m_RandomGroupDict = new Dictionary<int, Obj_GroupPoint>();
        /// <summary>
        /// Maps a mission id to the group point id it activated; DeAvctiveMissionGroupPoint uses
        /// it.
        /// </summary>
        private Dictionary<int, int> m_SceneGroupDict = new Dictionary<int, int>();

        /// <summary>
        /// The point being walked to or collected. Progress-bar callbacks and effects read it, and
        /// PickUpGroupPoint and FindNextGroupPoint set it.
        /// </summary>
        public Obj_GroupPoint m_CurrentGroupPoint;
        public int m_CurrentGroupPointId;

        /// <summary>
        /// Life skill id of the last started collect; StopEffect uses it to stop that skill's
        /// start-motion effect.
        /// </summary>
        private int m_SkillId;
        /// <summary>
        /// Player effect started by StartEffect, or -1 when none is playing.
        /// </summary>
        private int PlayerPlayEffectId = -1;
    }
}
