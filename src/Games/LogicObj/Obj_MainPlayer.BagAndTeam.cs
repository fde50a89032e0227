/*
 * Client-side logic of the main player for the backpack, warehouse, temporary bag, equip
 * collection, decomposition, team membership, team following, temporary manual mode during auto
 * combat or auto search, and the guild dinner panel. Most item actions check local container state
 * first and then send a CG_ request through NetworkSystem, so the actual change is left to the
 * server; SortItemRet applies the server's sort reply back onto the local container. Team
 * following is a per-frame state machine: EnterTeamFollow stores a target object id and position,
 * and TeamFollowUpdate uses isChanging, isChangeMoveState and isTeamFollowWaiting to sequence fly
 * or land changes, mount changes and movement. LeaveTeamFollow resets those fields through
 * TeamFollowCleanUp. Temporary manual mode lives in m_fTempManualTime, where -1 means off and any
 * other value is seconds since the player last moved.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;
using Games.Item;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        #region 背包物品
        /// <summary>
        /// 勾选物品回收
        /// </summary>
        /// <param name="item"></param>
        public void CollectionItemInBackPack(CItem item, long guidSwap = -1)
        {
            // Rejects the item before any table lookup if ItemTool says it cannot be equipped.
            if (!ItemTool.CanEquipItem(item, true)) return;
            // The favorite-point row is looked up by the item's equip component, so all items of
            // the same component share one Lock flag.
            Tab_EquipFavPoint equipFavPoint = DataInstance<Tab_EquipFavPoint>.Instance.GetDataById(item.GetEquipAttrTab.Component);
            // A missing row is treated like a locked one: tip 7200 is shown and nothing is sent.
            if (equipFavPoint == null || equipFavPoint.Lock)
            {
                MessageTipManager.ShowTips(7200);
                return;
            }
            Tab_EquipAttr equip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
            SuitEquipData suitData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
            CItemContainer currentEquip = suitData.GetSuitEquipData(suitData.CurrentFavIndex);
            // For component 8, when the current favorite suit already holds an item in that slot,
            // the ring UI is opened with this item instead of sending a request. Otherwise the
            // request goes straight out through CollectionEquip.
            if (equip.Component == 8 && currentEquip.GetEquipedItemByComponent(8) != null)
            {
                UIManager.ShowUI(UIInfo.UIEquipRing, UIEquipRing.OnOpenUI, item, true);
                return;
            }

            CollectionEquip(item, guidSwap);
        }

        /// <summary>
        /// 直接回收
        /// </summary>
        /// <param name="item"></param>
        public void CollectionEquip(CItem item, long guidSwap = -1)
        {
            // The equip check is repeated because this public method can also be called directly,
            // without passing through CollectionItemInBackPack.
            if (!ItemTool.CanEquipItem(item, true))
            {
                return;
            }
            CG_FavEquip_Ask req = new CG_FavEquip_Ask();
            req.EquipGuid = item.ItemGuid;
            // -1 is the default and means no swap target, so GuidSwap is only set for any other
            // value and otherwise keeps the message's own default.
            if (guidSwap != -1)
                req.GuidSwap = guidSwap;
            NetworkSystem.Instance.SendMessage(req);
        }

        /// <summary>
        /// 进入捏脸相机状态
        /// 1.关闭自动寻路/自动战斗
        /// 2.关闭所有界面
        /// </summary>
        public void ShowShouHuFittingCameraEffect()
        {
            //触发条件相关
            LeaveAutoCombat();
            // Auto combat, movement and the mount are stopped before any UI is closed and the
            // fitting camera is shown.
            RequestStopMove(true);
            AskUnMount();
            //关闭所有界面
            UIManager.Instance().CloseAllPopUI();
            UIManager.ClearAllCacheUI();
            UIManager.CloseMainUI();
            //关闭自动寻路
            if (GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                GameManager.gameManager.AutoSearch.Stop();
            }
            Singleton<FittingManager>.Instance.ShowFittingCamera(1.0f, false, 0.0f, true);
            UIManager.ShowUI(UIInfo.SpecialFittingPanel, SpecialFittingUILogic.OnShowUI, 1100042, 4f);
        }

        /// <summary>
        /// 脱装备
        /// </summary>
        /// <param name="item"></param>
        public void UnEquipItem(CItem item)
        {
            // The unequip request is sent only when the backpack has a free slot; otherwise a
            // debug line is logged and nothing reaches the server.
            if (CheckUnEquipItem(item))
            {
                CG_UNEQUIP_ITEM reqMessage = new CG_UNEQUIP_ITEM();
                reqMessage.equipguid = item.ItemGuid;
                NetworkSystem.Instance.SendMessage(reqMessage);
            }
            else
                LogModule.DebugLog("Obj_MainPlayer.UnEquipItem is false operate , It's FallDown .");
        }

        /// <summary>
        /// 检查脱装备
        /// </summary>
        /// <param name="item"></param>
        public bool CheckUnEquipItem(CItem item)
        {
            bool bRet = false;

            //包裹是否已满
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
                return bRet;

            bRet = true;
            return bRet;
        }

        /// <summary>
        /// 整理物品
        /// </summary>
        public void SortItem(int nWarehouseIndex, bool bAllItemTab, bool bSyncEvent = true)
        {
            CItemContainer container = null;
            // Any negative index selects the backpack; any other index uses the single
            // WarehouseList, whatever the index value.
            if (nWarehouseIndex < 0)
                container = m_playDataTool.BackPack;
            else
                container = m_playDataTool.WarehouseData.WarehouseList;

            if (container == null)
                return;
            List<CItem> list = container.GetList();

            //判断是否有可整理的物品
            bool bHave = false;
            // Looks for at least one pair of non-full stacks with the same ItemId that ItemTool
            // allows to merge, e.g. two partial stacks of item 5 set bHave. The outer loop stops
            // at Count - 1 because the last item has no later partner, and an empty list skips the
            // loop.
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (!list[i].IsItemFull())
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i].ItemId == list[j].ItemId && !list[j].IsItemFull() &&
                            ItemTool.CanMergeItem(list[i], list[j]))
                        {
                            bHave = true;
                            break;
                        }
                    }
                }
            }

            // Merging needs the server, so only then is CG_SortItemBag sent and the reply handled
            // by SortItemRet. When nothing can merge, the list is sorted locally and no request is
            // made.
            if (bHave)
            {
                CG_SortItemBag message = new CG_SortItemBag();
                message.WarehouseIndex = nWarehouseIndex;
                NetworkSystem.Instance.SendMessage(message);
            }
            else
            {
                ItemTool.ItemSortOfUIBag(list, bAllItemTab);
                // The sort event carries the warehouse index and is skipped for index -1 or when
                // bSyncEvent is false.
                if (nWarehouseIndex != -1 && bSyncEvent)
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_SortItemBag, nWarehouseIndex);
                }
            }
        }
        /// <summary>
        /// 整理返回
        /// </summary>
        /// <param name="list"></param>
        public void SortItemRet(List<WELTATROComItem> list, int nWarehouseIndex)
        {
            // Container choice matches SortItem: a negative index means the backpack.
            CItemContainer container = null;
            if (nWarehouseIndex < 0)
                container = m_playDataTool.BackPack;
            else
                container = GameManager.gameManager.PlayerDataPool.WarehouseData.WarehouseList;

            CItem item = null;
            // Each returned entry overwrites the count and bind flag of the local item with the
            // same guid. Entries whose count is zero or below are removed from the container list,
            // and then the whole list is re-sorted with ItemTool.ItemSort.
            for (int i = 0; i < list.Count; i++)
            {
                item = container.GetItemByGuid(list[i].ItemGuid);
                item.ItemCount = list[i].ItemCount;
                item.BindFlag = list[i].ItemBind;
                if (item.ItemCount <= 0)
                    container.GetList().Remove(item);
            }
            ItemTool.ItemSort(container.GetList());
        }

        /// <summary>
        /// 丢弃物品
        /// </summary>
        /// <param name="item"></param>
        public void ThrowItem(CItem item)
        {
        }
        /// <summary>
        /// 检查丢弃物品
        /// </summary>
        /// <param name="item"></param>
        public bool CheckThrowItem(CItem item)
        {
            // Returns true for every item, because no condition is checked.
            bool bRet = true;
            return bRet;
        }

        /// <summary>
        /// 领取临时背包物品
        /// </summary>
        public void ReceiveTmpItem(int nItemId, long nItemGuid)
        {
            // Uses the backpack-only check, so a full backpack blocks the claim even when the
            // temporary bag has items. That check shows tip 11624 when the backpack is full.
            if (!BackPackIsFullForOnceReceive(true))
            {
                CG_ReceiveTmpItem_Ask reqMessage = new CG_ReceiveTmpItem_Ask();
                reqMessage.ItemGuid = nItemGuid;
                reqMessage.ItemId = nItemId;
                NetworkSystem.Instance.SendMessage(reqMessage);
            }
        }

        /// <summary>
        /// Asks the server to claim every temporary-bag item at once, behind the same backpack-only
        /// fullness check as ReceiveTmpItem.
        /// </summary>
        public void OnceReceiveTmpItem()
        {
            if (!BackPackIsFullForOnceReceive(true))
            {
                CG_OnceReceiveTmpItem_Ask reqMessage = new CG_OnceReceiveTmpItem_Ask();
                NetworkSystem.Instance.SendMessage(reqMessage);
            }
        }


        /// <summary>
        /// Walks the temporary bag from the end so RemoveAt does not shift entries not yet visited.
        /// Each expired item (remaining time zero or below) is removed and fires
        /// Event_UpdateTmpBagItem once.
        /// </summary>
        public void UpdateTmpBagRemainTime()
        {
            List<CItem> items = m_playDataTool.TmpBackPack.GetList();
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i].GetTmpItemRemainTime() <= 0)
                {
                    items.RemoveAt(i);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
                }
                // Because items are visited from the end, the list can only become empty at i = 0,
                // so the UI close and Event_FindEventUnit with 1 happen at most once per call. An
                // already empty bag skips the loop and triggers neither.
                if (items.Count == 0)
                {
                    UIManager.CloseUI(UIInfo.ItemFreeBag);
                    CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 1);
                }
            }
        }

        /// <summary>
        /// 获取装备的衣服
        /// </summary>
        public int GetEquipedClothId()
        {
            // Returns the ItemId of the first equipped item whose equip row has the cloth
            // component, or -1 when there is no equip pack or no such item. Items without an equip
            // row are skipped.
            CItemContainer container = GameManager.gameManager.PlayerDataPool.EquipPack;
            if (container == null)
                return -1;

            for (int i = 0; i < container.ItemList.Count; i++)
            {
                if (container.ItemList[i].GetEquipAttrTab != null && container.ItemList[i].GetEquipAttrTab.Component == (int)GlobeDefine.EEquipComponent.ECP_Cloth)
                    return container.ItemList[i].ItemId;
            }
            return -1;
        }

        public void CheckNotCanDescomposeItem(List<CItem> lstItem)
        {
            // Filters the caller's list in place; a null or empty list is left untouched.
            if (null == lstItem || lstItem.Count == 0) return;

            // Walks backward so removals keep unvisited indices valid; null entries and items
            // whose CanDecompose is false are removed.
            for (int i = lstItem.Count - 1; i >= 0; i--)
            {
                if (null == lstItem[i])
                {
                    lstItem.RemoveAt(i);
                    continue;
                }

                if (!lstItem[i].CanDecompose())
                    lstItem.RemoveAt(i);
            }
        }

        public bool CanDecomposeItem()
        {
            // Fails only when both conditions hold: the temporary bag has 15 or more items (20 -
            // count <= 5), and the backpack has no free slot (TotalBagSize minus item count). For
            // example, 16 temporary items with 40 items in a 40-slot bag return false, while 14
            // temporary items return true whatever the backpack holds.
            if (20 - GameManager.gameManager.PlayerDataPool.TmpBackPack.ItemList.Count <= 5 &&
                          GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() <= 0)
            {
                return false;//背包位置不够
            }
            return true;
        }

        /// <summary>
        /// 分解 批量
        /// </summary>
        /// <param name="lstItem"></param>
        public void DecomposeItem(List<CItem> lstItem)
        {
            if (null == lstItem || lstItem.Count == 0)
                return;

            // Null or empty input sends nothing. The filter then mutates the same list object the
            // caller passed in, so the caller sees the filtered list afterward.
            CheckNotCanDescomposeItem(lstItem);

            // One request carries parallel ItemGuid and ItemCount lists, where entry i of each
            // describes the same item with its whole stack count.
            CG_DecomposeItem_Ask req = new CG_DecomposeItem_Ask();
            for (int i = 0; i < lstItem.Count; i++)
            {
                CItem cItem = lstItem[i];
                if (cItem != null)
                {
                    req.ItemGuid.Add(cItem.ItemGuid);
                    req.ItemCount.Add(cItem.ItemCount);
                }
            }

            NetworkSystem.Instance.SendMessage(req);

        }

        public void ShowMutiBreakPanel(object obj)
        {
            // Opens the batch popup for one item, with the list overload of DecomposeItem as the
            // callback. Because of the as cast, a non-CItem obj arrives at the popup as null.
            PopBatchUsed.OpenPopBatchUsedUI(obj as CItem, DecomposeItem, PopBatchUsed.BatchTipType.Decompose);
        }

        /// <summary>
        /// 分解
        /// </summary>
        /// <param name="vItem"></param>
        /// <param name="count"></param>
        /// <param name="bConfirmed"></param>
        public void DecomposeItem(CItem vItem, int count, bool bConfirmed = false)
        {
            if (vItem == null)
                return;

            // Level 20 is required; below it, tip 11639 is shown with 20 as its argument and
            // nothing is sent.
            if (BaseAttr.Level < 20)
            {
                MessageTipManager.ShowTips(11639, 20);
                return;
            }

            if (!vItem.CanDecompose())//分解条件判断
                return;

            // 数量不超过物品当前的堆叠数
            count = Mathf.Min(count, vItem.ItemCount);

            // Sends a single-entry request with the clamped count; e.g. asking for 10 from a stack
            // of 6 sends 6.
            CG_DecomposeItem_Ask req = new CG_DecomposeItem_Ask();
            req.ItemGuid.Add(vItem.ItemGuid);
            req.ItemCount.Add(count);
            NetworkSystem.Instance.SendMessage(req);
        }

        public void DecomposeOjbectItem(object obj)
        {
            // Dispatches on the runtime type of obj. A CItem decomposes its whole stack through
            // the single-item overload, with its level and CanDecompose checks. A List<CItem> goes
            // to the batch overload, and anything else is ignored.
            CItem curItem = obj as CItem;

            if (curItem != null)
            {
                DecomposeItem(curItem, curItem.ItemCount);
            }
            else  //分解工具
            {
                List<CItem> curItems = obj as List<CItem>;

                if (curItems != null)
                {
                    DecomposeItem(curItems);
                }
            }
        }

        /// <summary>
        /// 检查物品是否可以放入背包，true是满不能放
        /// </summary>
        public bool BackPackIsFull(int nItemId, bool bShowTips = false)
        {
            // Item classes with separate storage answer from their own data: the ShenShou bag,
            // ZhanJiaData's ShenWang bag checked with argument 0, and the JieYuan bag, each with
            // its own tip. JuHun, Rune, OldGodItem and OldGodDiamond never count as full, and
            // every other class falls through to the backpack check.
            EItemClass itemClass = ItemTool.GetItemClass(nItemId);

            if (itemClass == EItemClass.EItem_ShenShou)
            {
                bool isFill = GameManager.gameManager.PlayerDataPool.ShenShouData.IsBagFull();
                if (isFill && bShowTips)
                {
                    MessageTipManager.ShowTips(7106);
                }
                return isFill;
            }
            else if (itemClass == EItemClass.EItem_ShenWangEquip)
            {
                bool isFill = GameManager.gameManager.PlayerDataPool.ZhanJiaData.IsShenWangZhanJiaBagFull(0);
                if (isFill && bShowTips)
                {
                    MessageTipManager.ShowTips(1150054);
                }
                return isFill;
            }
            else if (itemClass == EItemClass.EItem_JuHun || itemClass == EItemClass.EItem_Rune)
            {
                //这些道具放不进背包内，单独走一套机制

                return false;
            }
            else if (itemClass == EItemClass.EItem_JieYuan)
            {
                bool isFill = GameManager.gameManager.PlayerDataPool.JieYuanData.IsBagFull();
                if (isFill && bShowTips)
                {
                    MessageTipManager.ShowTips(25618);
                }
                return isFill;
            }

            else if (itemClass == EItemClass.EItem_OldGodItem)
            {
                return false;
            }

            else if (itemClass == EItemClass.EItem_OldGodDiamond)
            {
                return false;
            }

            CItemContainer container = GameManager.gameManager.PlayerDataPool.BackPack;
            CItemContainer tmpContainer = GameManager.gameManager.PlayerDataPool.TmpBackPack;

            bool bFull = false;

            // Full only when both the backpack and the temporary bag have no free slot, e.g. a
            // full backpack with one temporary slot left returns false.
            if (container.GetCanContainerSize() <= 0 && tmpContainer.GetCanContainerSize() <= 0)
            {
                bFull = true;
            }

            if (bFull && bShowTips)
            {
                MessageTipManager.ShowTips(11624);
            }

            return bFull;
        }

        public bool BackPackIsFullForOnceReceive(bool bShowTips)
        {
            // Unlike BackPackIsFull, this ignores the item class and the temporary bag and checks
            // only the backpack.
            CItemContainer container = GameManager.gameManager.PlayerDataPool.BackPack;

            bool bFull = false;

            if (container.GetCanContainerSize() <= 0)
            {
                bFull = true;
            }

            if (bFull && bShowTips)
            {
                MessageTipManager.ShowTips(11624);
            }

            return bFull;
        }

        private bool CanUseRuneBox(CItem vCitem)
        {
            // Allows a rune box when the rune bag holds fewer than 180 entries. At 180 or more, it
            // allows one only if some non-null entry has a Tab_CommonItem row of quality 3 or
            // lower, so 180 runes all of quality 4 return false.
            if (GameManager.gameManager.PlayerDataPool.RuneData.RuneDataBag.Count >= 180)
            {
                Tab_CommonItem citemtable = null;
                for (int len = 0; len < GameManager.gameManager.PlayerDataPool.RuneData.RuneDataBag.Count; ++len)
                {
                    if (GameManager.gameManager.PlayerDataPool.RuneData.RuneDataBag[len] != null)
                    {
                        citemtable = DataInstance<Tab_CommonItem>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.RuneData.RuneDataBag[len].Id);
                        if (citemtable != null && citemtable.Quality <= 3)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 组队相关
        /// <summary>
        /// 队伍ID
        /// </summary>
        public override int TeamId
        {
            get
            {
                return this.TeamManager.TeamId;
            }
        }

        /// <summary>
        /// 是否已经组队
        /// </summary>
        /// <returns>返回true：已经组队；false：没有组队</returns>
        public bool IsInTeam()
        {
            // A negative team id means no team; zero and above count as being in a team.
            if (this.TeamManager.TeamId < 0)
                return false;
            return true;
        }

        /// <summary>
        /// 判断自己（也是主角）是不是队长
        /// </summary>
        /// <returns></returns>
        public bool IsTeamLeader()
        {
            // Compares the leader guid stored in TeamManager with this player's GUID.
            if (this.TeamManager.GuidTeamLeader == GUID)

            {
                return true;
            }
            return false;
        }

        public bool IsInTeamShip()
        {
            // Requires both a positive TeamShipId and the InTeamShip flag; either one alone
            // returns false.
            if (this.TeamManager.TeamShipId > 0 && this.TeamManager.InTeamShip)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Maps the base-class flag onto IsInTeamShipCanNotMove, so only non-leader members on a
        /// team ship report it.
        /// </summary>
        public override bool InTeamShipNotCanAttacked { get { return IsInTeamShipCanNotMove(); } }

        /// <summary>
        /// 是否正在组队骑乘
        /// </summary>
        /// <returns></returns>
        public bool IsInTeamShipCanNotMove()
        {
            // Same test as IsInTeamShip, but the leader is excluded.
            if (this.TeamManager.TeamShipId > 0 && this.TeamManager.InTeamShip && !IsTeamLeader())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否可组队飞行
        /// </summary>
        /// <returns></returns>
        public bool CanFollowLeader()
        {
            //队长不能组队飞行
            if (IsTeamLeader())
            {
                return false;
            }

            if (IsInTeamShip())
            {
                return false;
            }

            // The team-flight function bit is required only when TeamShipId is zero or more.
            // Checks run in a fixed order and the first failure decides the tip, so a dead player
            // who is also transformed sees only tip 1064.
            if (this.TeamManager.TeamShipId >= 0)
            {
                //没有开启组队飞行
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EF_OpenTeamFlightKey))
                {
                    MessageTipManager.ShowTips(1076);
                    return false;
                }
            }
            //死亡
            if (this.IsDie())
            {
                MessageTipManager.ShowTips(1064);
                return false;
            }

            //处于变身变形状态
            if (this.BianShenId > 0)
            {
                MessageTipManager.ShowTips(1068);
                return false;
            }

            // A non-zero DimensionId blocks following with the same tip as the transformed state.
            if (GameManager.gameManager.PlayerDataPool.DimensionId != 0)
            {
                MessageTipManager.ShowTips(1068);
                return false;
            }

            //战斗限制
            if (IsCombatLimit)
            {
                // Under the combat limit, the tip is 1055 when TeamShipId is zero or more and 1075
                // when it is negative.
                if (this.TeamManager.TeamShipId >= 0)
                {
                    MessageTipManager.ShowTips(1055);
                }
                else
                {
                    MessageTipManager.ShowTips(1075);
                }
                return false;
            }

            // Blocked when the game manager's TeamShipId is positive and BloodAwakenId is zero or
            // more.
            if (GameManager.gameManager.TeamManager.TeamShipId > 0 && BloodAwakenId >= 0)
            {
                MessageTipManager.ShowTips(3423);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 退出副本场景
        /// </summary>
        public void QuitCopyScene()
        {
            // OptRequest 0 is sent as is, and all local move operations are then cancelled without
            // waiting for a reply.
            CG_OptOnCSEnd req = new CG_OptOnCSEnd();
            req.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(req);

            CancelAllMoveOpt(false, false);
        }

    
        #endregion  //组队相关

        #region 组队跟随

        /// <summary>
        /// 取消组队跟随清理数据
        /// </summary>
        public void TeamFollowCleanUp()
        {
            // Restores every follow field to its idle value. The radius returns to 2, and setting
            // m_nTeamFollowObjId to -1 is what makes IsTeamFollow false.
            m_fTestRadius = 2.0f;
            isTeamFollowWaiting = false;
            m_nTeamFollowObjId = -1;
            m_vNextPosition = Vector3.zero;
            m_TeamFollowTarget = null;
            isChanging = false;
            isChangeMoveState = false;
        }


        /// <summary>
        /// 是否是组队跟随
        /// </summary>
        /// <returns></returns>
        public bool IsTeamFollow()
        {
            // Only a positive object id counts as following, so both 0 and -1 mean not following.
            return m_nTeamFollowObjId > 0;
        }

        /// <summary>
        /// 进入组队跟随
        /// </summary>
        public void EnterTeamFollow(int nObjId, Vector3 vPosition, bool isFlying, bool bNeedNotice = true)
        {
            // The id is stored first so that a failed flight check below can still clear it
            // through LeaveTeamFollow, which acts only on a positive id.
            m_nTeamFollowObjId = nObjId;
            m_vNextPosition = vPosition;
            if (isFlying)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EF_OpenTeamFlightKey))
                {
                    LeaveTeamFollow(false);
                    return;
                }
                // When following in flight, the player's own height is kept and only x and z come
                // from the given position.
                m_vNextPosition.y = ObjTransform.position.y;
            }
            else if (!isFlying)
            {
                //纠正跟随地址到地面
                m_vNextPosition = Scene.ActiveScene.GetTerrainPosition(m_vNextPosition);
            }

            isTeamFollowWaiting = false;
            isChanging = false;
            isChangeMoveState = false;
            if (bNeedNotice)
            {
                MessageTipManager.ShowTips(1047);
            }

            // The target may not be in the scene yet. A null here is filled in later by
            // SetFollowObj during TeamFollowUpdate.
            Obj_OtherPlayer obj_OtherPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nObjId) as Obj_OtherPlayer;
            m_TeamFollowTarget = obj_OtherPlayer;

            // If the follow should fly but the player is grounded, a fly-mode change is requested.
            // isChanging then holds TeamFollowUpdate until the player is flying and can operate.
            if (!IsFlying && isFlying && IsCanFlyStateChange)
            {
                ChangeFlyModeRequest(true, true);
                isChanging = true;
            }

            // Syncs mount or speed-up with the target once at entry, even while a fly change is
            // still pending.
            UpdateMoveState();
        }

        /// <summary>
        /// 离开组队跟随
        /// </summary>
        /// <param name="bShowTips"></param>
        public void LeaveTeamFollow(bool bShowTips = true)
        {
            // Acts only while a follow is active, so repeated calls do nothing after the first.
            if (m_nTeamFollowObjId > 0)
            {
                // Fields are cleared before movement is stopped. Flying movement returns to fly
                // idle, ground movement is stopped, and an idle player is left as is.
                TeamFollowCleanUp();

                if (IsFlyMoving)//如果飞行中，取消移动
                {
                    ResetToFlyIdle(true);
                }
                else if (IsMoving)
                {
                    //设置为不寻路
                    RequestStopMove(true);
                }


                if (bShowTips)
                {
                    MessageTipManager.ShowTips(1048);
                }

               
            }
        }

        /// <summary>
        /// 组队跟随逻辑
        /// </summary>
        private void TeamFollowUpdate()
        {
            if (!IsTeamFollow())  //只处理组队跟随中
            {
                return;
            }
            // While a fly or land change is pending, each frame is skipped until it completes:
            // either flying and able to operate, or grounded with the fly state idle.
            if (isChanging)
            {
                if (IsFlying && IsCanFlyOperate)
                {
                    isChanging = false;
                }
                else if (!IsFlying && CurFlyState == global::Games.GlobeDefine.GameDefine_Globe.FLY_STATE.STATE_IDLE)
                {
                    isChanging = false;
                }
                if (isChanging)
                    return;
            }

            SetFollowObj();

            // Both sides are squared, so with the default radius 2 a squared distance of 3.5 is
            // under 4 and counts as arrived.
            if (GetTargetDestance() <= m_fTestRadius * m_fTestRadius)  //跟随距离内logic
            {
                // Arrived with no target object ends the follow with the default tip; in that case
                // the distance was measured against the stored m_vNextPosition.
                if (m_TeamFollowTarget == null)
                {
                    LeaveTeamFollow();
                    return;
                }

                // Within range, the player matches the target's fly state first. A failed request,
                // or a change still in progress, leaves the stop for a later frame.
                if (!RequestChangeFlyState(true))
                    return;

                if (isChanging)
                    return;

                // isTeamFollowWaiting makes the stop happen once per arrival instead of every
                // frame, and it is cleared again when the target moves out of range.
                if (!isTeamFollowWaiting) //设置取消移动行为
                {
                    if (IsFlyMoving) //如果飞行中，取消移动
                    {
                        ResetToFlyIdle(true);
                    }
                    else
                    {
                        RequestStopMove(true);
                    }
                    isTeamFollowWaiting = true;
                }
            }
            else //跟随距离外logic
            {
                // Out of range, the destination is refreshed from the target, the fly state is
                // matched, and then the player flies or path-moves there. A missing target returns
                // without moving.
                if (!GetNextPosition()) //获取跟随距离内点
                    return;

                if (!RequestChangeFlyState(false))
                    return;

                UpdateMoveState();

                if (isChanging)
                    return;

                if (IsFlying && IsCanFly())
                {
                    FlyToDest(m_vNextPosition);
                }
                else if (IsCanOperate_Move())
                {
                    RequestMoveTo(m_vNextPosition);
                }
                isTeamFollowWaiting = false;
            }
        }

        private void SetFollowObj()
        {
            // Looks the target up by id only when the cached reference is null; a cached reference
            // is kept as is.
            if (m_TeamFollowTarget == null)
            {
                Obj_OtherPlayer obj_OtherPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(m_nTeamFollowObjId) as Obj_OtherPlayer;
                m_TeamFollowTarget = obj_OtherPlayer;
            }
        }

        private bool GetNextPosition()
        {
            Vector3 vNextPosition = Vector3.zero;
            if (m_TeamFollowTarget == null)
            {
                return false;
            }

            // A flying player following a grounded target keeps its own height and takes only the
            // target's x and z.
            if (IsFlying && !m_TeamFollowTarget.IsFlying)
            {
                vNextPosition = new Vector3(m_TeamFollowTarget.ObjTransform.position.x, ObjTransform.position.y, m_TeamFollowTarget.ObjTransform.position.z);
            }
            else
            {
                vNextPosition = m_TeamFollowTarget.ObjTransform.position;
            }
            m_vNextPosition = vNextPosition;
            return true;
        }
        private float GetTargetDestance()
        {
            if (m_TeamFollowTarget == null)
            {
                // Without a target, the distance is measured to the last stored position instead.
                return (ObjTransform.position - m_vNextPosition).sqrMagnitude;
            }
            // Over a grounded target only x and z are compared, so hovering 10 units straight
            // above the target gives 0 and counts as arrived.
            if (IsFlying && !m_TeamFollowTarget.IsFlying)
            {
                Vector3 vDiff = ObjTransform.position - m_TeamFollowTarget.ObjTransform.position;
                vDiff.y = 0;
                return vDiff.sqrMagnitude;
            }
            return (ObjTransform.position - m_TeamFollowTarget.ObjTransform.position).sqrMagnitude;
        }

        private bool RequestChangeFlyState(bool bDestance)
        {
            // Returns false only when there is no target, or when following is dropped because the
            // team-flight bit is off. It returns true even right after requesting a change, which
            // is why callers also check isChanging.
            if (m_TeamFollowTarget == null)
            {
                return false;
            }
            if (IsFlying == m_TeamFollowTarget.IsFlying)
            {
                return true;
            }
            // Within range, both landing and taking off are allowed so the fly state matches the
            // target. Out of range only take-off is requested, so a flying follower over a
            // grounded target stays airborne until it arrives.
            if (bDestance)
            {
                if (IsCanFlyStateChange)
                {
                    if (IsFlying && IsCanLand)
                    {
                        ChangeFlyModeRequest(false, true);
                        isChanging = true;
                    }
                    else if (!IsFlying)
                    {
                        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EF_OpenTeamFlightKey))
                        {
                            LeaveTeamFollow(true);
                            return false;
                        }
                        ChangeFlyModeRequest(true, true);
                        isChanging = true;
                        isChangeMoveState = false;
                    }
                }
            }
            else if (!IsFlying && IsCanFlyStateChange)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EF_OpenTeamFlightKey))//没开启飞行
                {
                    LeaveTeamFollow(true);
                    return false;
                }
                ChangeFlyModeRequest(true, true);
                isChanging = true;
                isChangeMoveState = false;
            }

            return true;
        }

        /// <summary>
        /// On the ground, mirrors the target's mount state with one AskRideMount request, and
        /// isChangeMoveState blocks further requests until the states match, which then clears the
        /// flag. In flight, speed-up is turned on when the target has it, and the flag clears once
        /// this player is speeding up.
        /// </summary>
        private void UpdateMoveState()
        {
            if (!IsFlying)
            {
                //目标骑乘
                if (m_TeamFollowTarget != null && !m_TeamFollowTarget.IsFlying && !isChangeMoveState)
                {
                    if (m_TeamFollowTarget.MountID >= 0 && MountID < 0)
                    {
                        AskRideMount(true);
                        isChangeMoveState = true;
                    }
                    if (m_TeamFollowTarget.MountID < 0 && MountID >= 0)
                    {
                        AskRideMount(false);
                        isChangeMoveState = true;
                        return;
                    }
                }
                else if ((m_TeamFollowTarget == null || (m_TeamFollowTarget.MountID >= 0 && MountID >= 0) ||
                    (m_TeamFollowTarget.MountID < 0 && MountID < 0)) &&
                    isChangeMoveState)
                {
                    isChangeMoveState = false;
                    return;
                }
            }
            else
            {
                //目标加速
                if (m_TeamFollowTarget != null && m_TeamFollowTarget.IsSpeedup && !IsSpeedup && !isChangeMoveState)
                {
                    SetSpeedUp(!IsSpeedup);
                    isChangeMoveState = true;
                    return;
                }
                if (IsSpeedup && isChangeMoveState)
                {
                    isChangeMoveState = false;
                    return;
                }
            }
        }

        //组队一键匹配在一定时间后通知玩家是否自动寻找
        public void OnUserAutoMatch()
        {
            // Restarts the 360-second timer read by UserAutoMatchUpdate and re-arms its prompt. It
            // is also the OK callback of that prompt, so accepting starts a new wait.
            m_fUserAutoMatchStartTime = Time.time;
            m_bSendMessage = false;
        }

        //玩家取消了一键匹配
        public void OnUserCancleAutoMatch()
        {
            // Cancel callback of the match prompt; it sends -1 as the match target.
            this.TeamManager.RequestUserAutoMatch(-1);
        }
       
        public void UserAutoMatchUpdate()
        {
            // Runs only while a match target of zero or more is set and the prompt has not yet
            // been shown for the current wait. After 360 seconds, the OK/Cancel box is shown once.
            if (this.TeamManager.UserAutoMatchTargetId < 0)
            {
                return;
            }

            if(m_bSendMessage)
            {
                return;
            }
            if (Time.time - m_fUserAutoMatchStartTime >= 360f)
            {
                m_bSendMessage = true;

                //提示玩家是否现在自动组队
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1053), null, OnUserAutoMatch, OnUserCancleAutoMatch);
            }
        }
        
        /// <summary>
        /// 加入/离开队伍
        /// </summary>
        public void OnJoinOrQuitTeam()
        {
            // The team id change is handled before following is cleared, and the leave tip is
            // suppressed.
            OnTeamIdChange();
            LeaveTeamFollow(false);
        }

        #endregion  //组队跟随

        #region 手动模式
        public int TempManualClickCount
        {
            get
            {
                return m_fTempManualClickCount;
            }
            set
            {
                // Any write, including a decrement, resets the release timer, so UpdateTempManual
                // lowers the count by one for each full 10 seconds.
                m_fTempManualClickCount = value;
                m_fTempManualClickReleaseTime = 0;
            }

        }

        public bool IsTempManualModel
        {
            get
            {
                // -1 marks the mode as off; ClearTempManualTime sets it, and EnterTempManualModel
                // sets 0 to turn the mode on.
                return !(m_fTempManualTime == -1.0f);
            }
        }


        private void UpdateTempManual()
        {

            // Timers advance only while auto combat or auto search is on.
            if (GameManager.gameManager.IsAutoCombat || GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                if (IsTempManualModel)
                {
                    // Movement resets the idle timer every frame, so the mode ends only after 8
                    // seconds without moving, and auto control then resumes.
                    if (IsMoving)
                    {
                        m_fTempManualTime = 0;
                    }
                    m_fTempManualTime += Time.deltaTime;
                    if (m_fTempManualTime >= 8f)
                    {
                        LeaveTempManualModel();
                    }
                }
                else
                {
                    // Outside the mode, leftover clicks decay one step per 10 seconds; e.g. a
                    // count of 3 reaches 0 after 30 seconds.
                    if (TempManualClickCount > 0)
                    {
                        m_fTempManualClickReleaseTime += Time.deltaTime;
                        if (m_fTempManualClickReleaseTime >= 10f)
                        {
                            TempManualClickCount -= 1;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 进入临时手动模式
        /// </summary>
        public void EnterTempManualModel()
        {

            // The status event and tip fire only when the mode was off, but the timer and click
            // count reset on every call. Under auto combat, the current skill is also cleared and
            // item pickup stops.
            if (GameManager.gameManager.IsAutoCombat)
            {
                if (!IsTempManualModel)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_TempManualStatus, true);
                    MessageTipManager.ShowTips(3800);
                }

                CurUseSkillId = -1;
                m_fTempManualTime = 0;
                TempManualClickCount = 0;
                Singleton<DropItemManager>.Instance.StopPick();
            }

            if (GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                if (!IsTempManualModel)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_TempManualStatus, true);
                    MessageTipManager.ShowTips(3800);
                }

                m_fTempManualTime = 0;
                TempManualClickCount = 0;
            }

        }

        /// <summary>
        /// 离开临时手动模式
        /// </summary>
        /// <param name="bSearchPath">是否寻路（用于防止提示错误）</param>
        public void LeaveTempManualModel(bool bSearchPath = false)
        {
            // Under auto combat the mode is left unconditionally and auto combat restarts. Under
            // auto search, the timer and tip depend on whether the mode was on.
            if (GameManager.gameManager.IsAutoCombat)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_TempManualStatus, false);
                BreakWillEnterAutoCombat();
                OnBeginAutoCombat();
                ClearTempManualTime();
                MessageTipManager.ShowTips(3801);

                GfxLogicBrige.Instance.IsAutocombat = true;
            }

            if (GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_TempManualStatus, false);

                if (IsTempManualModel)
                {
                    ClearTempManualTime();
                    MessageTipManager.ShowTips(3801);

                    GfxLogicBrige.Instance.IsAutocombat = true;
                }

                // If IsCanAutoMissionGJ is false and bSearchPath is false, auto search is stopped
                // and auto combat starts instead; if bSearchPath is true, nothing more happens. If
                // IsCanAutoMissionGJ is true, AutoSearch.LeaveTempManual is called.
                if (!GameManager.gameManager.MissionManager.IsCanAutoMissionGJ())
                {
                    if (!bSearchPath)
                    {
                        GameManager.gameManager.AutoSearch.Stop();
                        BreakWillEnterAutoCombat();
                        OnBeginAutoCombat();
                        return;
                    }
                }
                else
                {
                    GameManager.gameManager.AutoSearch.LeaveTempManual();
                }
            }
            
        }

        public void ClearTempManualTime()
        {
            // Turns the mode off and zeroes the click count, which also resets the release timer
            // through the property setter.
            m_fTempManualTime = -1f;
            TempManualClickCount = 0;
        }

        #endregion

        #region 从其他地方过来的

        public int LastBossId
        {
            get
            {
                // Returns the stored boss id without changing it.
                return m_nLastBossId;
            }
        }

        #endregion


        #region 仲夏公会晚宴

        /// <summary>
        /// 判断能否触发仲夏公会晚宴
        /// </summary>
        /// <returns></returns>
        private bool IsGuildDinnerOpen()
        {
            bool result = false;

            // Reads guild activity row 2, then scans its activity's open and end time lists in
            // parallel; a -1 in either list ends the scan.
            Tab_GuildActiveBase tabGuildActive = DataInstance<Tab_GuildActiveBase>.Instance.GetDataById(2);
            if (null == tabGuildActive)
            {
                LogModule.ErrorLog("Can not Get The GuildActiveBase Tabel");
                return result;
            }

            Tab_ActivityBase tabActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(tabGuildActive.ActivityID);
            if (null == tabActivity)
            {
                LogModule.ErrorLog("Can not Get The ActivityBase Tabel");
                return result;
            }

            for (int i = 0; i < tabActivity.OpenTimeList.Count; i++)
            {
                if (tabActivity.OpenTimeList[i] == -1 || tabActivity.EndTimeList[i] == -1)
                {
                    break;
                }
                // The activity is open when the server time helper confirms both the begin and end
                // trigger for the same index, and the first match wins.
                if (m_ServerTimeHelper.IsTrigger_BeginTime(tabActivity.OpenTimeType, tabActivity.OpenTimeList[i]) &&
                    m_ServerTimeHelper.IsTrigger_EndTime(tabActivity.OpenTimeType, tabActivity.EndTimeList[i]))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// 更新仲夏公会晚宴界面显示
        /// </summary>
        private void UpdatGuildDinnerInfoPanel()
        {
            //CurrentTime must be in the domain
            if (!IsGuildDinnerOpen())
            {
                // m_isLastTimeInGuildScene makes the hide event fire once on leaving the open
                // period or the scene, rather than every frame.
                if (m_isLastTimeInGuildScene)
                {
                    m_isLastTimeInGuildScene = false;
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, false);
                }
                return;
            }
            //检测距离间隔为1秒
            if (m_fCheckGuildDestacneTime > Time.time)
                return;
            // The remaining checks run at most once per second, while the open-period check runs
            // on every call.
            m_fCheckGuildDestacneTime = Time.time + 1f;

            //Scene must be GuildScene
            if (m_playDataTool.CurSceneClassId != 100)
            {
                if (m_isLastTimeInGuildScene)
                {
                    m_isLastTimeInGuildScene = false;
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, false);
                }
                return;
            }


            //updatePanelInfo
            m_isLastTimeInGuildScene = true;

            Vector3 vDinnerStage = Vector3.zero;
            Vector3 vMeInGuild = Vector3.zero;
            //hard code ~ very hard code
            vDinnerStage.Set(63, 0, 140);

            // Height is dropped so the test is in the x-z plane against 25 squared; e.g. at (80,
            // y, 140) the distance is 17, 289 < 625, so the player is inside.
            vMeInGuild = ObjTransform.position;
            vMeInGuild.y = 0;
            //晚宴广场半径25米
            if ((vMeInGuild - vDinnerStage).sqrMagnitude >= Mathf.Pow(25, 2))
            {
                //玩家是否在仲夏公会晚宴内
                m_isInGuildDinnerArea = false;
                // Outside the circle, the hide event fires on every check, once per second.
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, false);
                return;
            }

            //玩家登录游戏并首先判断到在公会晚宴场景中时显示倒计时界面
            if (m_isFirstTimeLogin)
            {
                // The first inside check after login shows the panel but leaves
                // m_isInGuildDinnerArea false, so the next check fires show again and then sets
                // the flag.
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, true);
                m_isFirstTimeLogin = false;
                return;
            }

            //玩家视角进入仲夏公会晚宴时显示
            if (!m_isInGuildDinnerArea)
            {
                // After that, the panel is shown only on the move from outside the circle to
                // inside it.
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, true);
                m_isInGuildDinnerArea = true;
            }
        }
        #endregion
    }
}
