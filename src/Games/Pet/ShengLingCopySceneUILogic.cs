/*
 * Runs the main screen of this boss copy scene: it picks a scene type, lets the player choose
 * bosses for it and shows their drops before sending the entry request. When enabled, the screen
 * registers for two events, loads the default type, fills the boss grid, applies a default
 * selection and fills the unlock hint. Boss slots report selection changes through
 * Event_SetShengLingTarget, and SetShengLingTarget mirrors those changes into m_BossList. That
 * list drives the selection count text, the drop preview and the request sent on entry. The chosen
 * type and bosses are cached in the player's pet data, and the next default selection reads them
 * back.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Games.Pet
{
    /// <summary>
    /// 圣灵副本主界面
    /// </summary>
    public class ShengLingCopySceneUILogic : ComponentBase
    {
        //界面控件
        private UILabel m_SelectName;
        private GameObject m_SelectArrow;
        private GameObject m_SelectPanel;
        private UIGrid m_SelectGrid;
        private UIGrid m_BossGrid;
        /// <summary>
        /// Ids of the selected bosses, kept without duplicates and in the order they were chosen.
        /// Only SetShengLingTarget and a type change modify it.
        /// </summary>
        private List<int> m_BossList = new List<int>();
        private GameObject m_DropRoot;
        private UILabel m_Desc1;
        private UILabel m_Desc2;
        private UILabel m_RightTitle;
        
        private Tab_ShengLingCopySceneType m_TypeData;
        /// <summary>
        /// Computed once in InitInspector and passed to every drop slot's ChangeItem call.
        /// </summary>
        private int m_BitNum = 0;


        //初始化界面组件
        private UICommonTitle m_Title;
        /// <summary>
        /// The widgets and the four buttons are bound by position in the AttributeList: buttons 0
        /// to 3 open the type panel, close it, start the copy scene and show all drops.
        /// </summary>
        void InitInspector()
        {
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(6801);
            AttributeList tAttributeList = transform.GetComponent<AttributeList>();
            List<GameObject> tList = tAttributeList.m_lstGameObj;
            int n = 0;
            m_SelectName = tList[n++].GetComponent<UILabel>();
            m_SelectArrow = tList[n++];
            m_SelectPanel = tList[n++];
            m_SelectGrid = tList[n++].GetComponent<UIGrid>();
            m_BossGrid = tList[n++].GetComponent<UIGrid>();
            m_DropRoot = tList[n++];
            m_Desc1 = tList[n++].GetComponent<UILabel>();
            m_Desc2 = tList[n++].GetComponent<UILabel>();
            m_RightTitle = tList[n++].GetComponent<UILabel>();
            m_Title = CheckAndAddComp<UICommonTitle>(tList[n++]);
            m_Title.Init((int)SystemType.SystemType_SHENGLINGCOPYSCENE, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
            tAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowSelectPanel));
            tAttributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseSelectPanel));
            tAttributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(GoBtnOnClick));
            tAttributeList.m_lstUIButton[3].onClick.Add(new EventDelegate(AllDropBtnOnClick));
        }

        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        /// <summary>
        /// The handlers are registered before the default selection runs, because that selection
        /// works by clicking boss slots, and those clicks only reach m_BossList through
        /// Event_SetShengLingTarget.
        /// </summary>
        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent<Tab_ShengLingCopySceneType>(EEventType.Event_UpdateShengLingBossList, UpdateShengLingBossList);
            CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_SetShengLingTarget, SetShengLingTarget);
            InitTop();
            UpdateShengLingBossList(m_TypeData);
            SetDefaultSelect();
            InitBottom();
            m_RightTitle.text = StrDictionary.GetClientDictionaryString(16016);//目前可掉落的道具
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent<Tab_ShengLingCopySceneType>(EEventType.Event_UpdateShengLingBossList, UpdateShengLingBossList);
            CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_SetShengLingTarget, SetShengLingTarget);
        }

        /// <summary>
        /// Lists the active types sorted by ascending Id, one per child of the select grid. For
        /// example, with 3 active types and 5 children, children 0 to 2 are filled and children 3
        /// and 4 are hidden.
        /// </summary>
        void InitTop()
        {
            m_TypeData = PetData.GetDefaultLevel();
            m_SelectName.text = m_TypeData.TypeName;
            List<Tab_ShengLingCopySceneType> tDataList = new List<Tab_ShengLingCopySceneType>();
            List<Tab_ShengLingCopySceneType> tTemp = DataInstance<Tab_ShengLingCopySceneType>.Instance.ListData;
            for (int i = 0; i < tTemp.Count; i++)
            {
                if (tTemp[i].IsActive) 
                {
                    tDataList.Add(tTemp[i]);
                }
            }
            tDataList.Sort(delegate (Tab_ShengLingCopySceneType left, Tab_ShengLingCopySceneType right)
            {
                return left.Id - right.Id;
            });
            for (int i = 0; i < m_SelectGrid.transform.childCount; i++)
            {
                Transform tChild = m_SelectGrid.GetChild(i);
                if (i < tDataList.Count) 
                {
                    tChild.gameObject.SetActive(true);
                    CheckAndAddComp<ShengLingSelectItem>(tChild.gameObject).InitItem(tDataList[i]);
                }
                else
                {
                    tChild.gameObject.SetActive(false);
                }
            }
        }

        public void ShowSelectPanel()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUNDTYPE.COMMON_OP, 1f);
            m_SelectPanel.SetActive(true);
            m_SelectArrow.transform.localRotation = Quaternion.Euler(0, 0, 180);
        }

        public void CloseSelectPanel()
        {
            m_SelectPanel.SetActive(false);
            m_SelectArrow.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }

        /// <summary>
        /// Switching type empties m_BossList and the drop slots without firing events. Each slot's
        /// InitItem then clears its own highlight, so the list and the slots agree again.
        /// </summary>
        void UpdateShengLingBossList(Tab_ShengLingCopySceneType vData)
        {
            m_TypeData = vData;
            m_SelectName.text = m_TypeData.TypeName;
            m_BossList.Clear();
            ClearDropList();
            CloseSelectPanel();

            List<Tab_ShengLingCopyScene> tDataList = new List<Tab_ShengLingCopyScene>();
            List<Tab_ShengLingCopyScene> tTemp = DataInstance<Tab_ShengLingCopyScene>.Instance.ListData;
            for (int i = 0; i < tTemp.Count; i++)
            {
                if (tTemp[i].Type == vData.Id)
                {
                    tDataList.Add(tTemp[i]);
                }
            }
            tDataList.Sort(delegate (Tab_ShengLingCopyScene left, Tab_ShengLingCopyScene right)
            {
                return left.Id - right.Id;
            });
            for (int i = 0; i < m_BossGrid.transform.childCount; i++)
            {
                Transform tChild = m_BossGrid.GetChild(i);
                // Each grid child is given the row at its own index, so the type needs at least as
                // many boss rows as the grid has children.
                CheckAndAddComp<ShengLingBossItem>(tChild.gameObject).InitItem(tDataList[i], i, this);
            }
            UpdateDesc1();
        }

        //默认选择几个boss
        private void SetDefaultSelect() 
        {  
            // The selection cap; when it is 0 or less, nothing is selected by default.
            int tMax = PetData.GetShengLingBossCount();
            if (tMax > 0)
            {
                //是否由缓存选择
                if (GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType != -1)
                {
                    m_BossList.Clear();
                    List<int> tBossList = GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingSelectBossList;
                    for (int i = 0; i < tBossList.Count; i++)
                    {
                        int tid = tBossList[i];
                        for (int j = 0; j < m_BossGrid.transform.childCount; j++)
                        {
                            ShengLingBossItem tItem = CheckAndAddComp<ShengLingBossItem>(m_BossGrid.GetChild(j).gameObject);
                            if (tItem.ID == tid)
                            {
                                tItem.ItemBtnOnClick();
                            }
                        }
                    }
                    UpdateDesc1();
                }
                else //使用最后几个Boss
                {
                    // With no cache, the loop walks from the last slot backwards and selects
                    // unlocked ones until the cap is used up. For example, with a cap of 2 and
                    // slot 7 locked, slots 6 and 5 are selected.
                    for (int i = m_BossGrid.transform.childCount - 1; i >= 0; i--)
                    {
                        if (tMax == 0)
                        {
                            break;
                        }
                        ShengLingBossItem tItem = CheckAndAddComp<ShengLingBossItem>(m_BossGrid.GetChild(i).gameObject);
                        if (tItem.IsLock == false)
                        {
                            tItem.ItemBtnOnClick();
                            tMax--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Contains checks keep m_BossList free of duplicates when the same Id is reported
        /// twice. Every change then refreshes the count text and the drop preview.
        /// </summary>
        void SetShengLingTarget(int nId, bool bIsInsert) 
        {
            if (bIsInsert) 
            {
                if (m_BossList.Contains(nId) == false) 
                {
                    m_BossList.Add(nId);
                }
            }
            else 
            {
                if (m_BossList.Contains(nId)) 
                {
                    m_BossList.Remove(nId);
                }   
            }
            UpdateDesc1();
            UpdateDropList();
        }

        public int GetSelectBossCout() 
        {
            return m_BossList.Count;
        }

        /// <summary>
        /// Empties and locks every drop slot; used when the type changes so no drops from the old
        /// selection remain.
        /// </summary>
        void ClearDropList() 
        {
            for (int i = 0; i < m_DropRoot.transform.childCount; i++) 
            {
                var tUiItemCtrl = CheckAndAddComp<UIItemCtrl>(m_DropRoot.transform.GetChild(i).gameObject);
                tUiItemCtrl.ChangeItem(null, m_BitNum);
                tUiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                tUiItemCtrl.SetLock(true);
            }
        }

        /// <summary>
        /// Builds the union of the selected bosses' drop Ids in selection order, skipping -1 and
        /// repeats. For example, bosses dropping [5, 7] and [7, -1, 9] give [5, 7, 9]; the first
        /// three slots show those items and the rest are emptied and locked. Any items beyond the
        /// number of slots are not shown.
        /// </summary>
        void UpdateDropList()
        {
            List<int> tItemList = new List<int>();
            for (int i = 0; i < m_BossList.Count; i++) 
            {
                Tab_ShengLingCopyScene tSceneData = DataInstance<Tab_ShengLingCopyScene>.Instance.GetDataById(m_BossList[i]);
                for (int j = 0; j < tSceneData.ItemList.Count; j++) 
                {
                    int itemId = tSceneData.ItemList[j];
                    if (itemId != -1 && tItemList.Contains(itemId) == false)
                    {
                        tItemList.Add(itemId);
                    }
                }
            }

            for (int i = 0; i < m_DropRoot.transform.childCount; i++) 
            {  
                var uiItemCtrl = CheckAndAddComp<UIItemCtrl>(m_DropRoot.transform.GetChild(i).gameObject);
                uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                if (i < tItemList.Count) 
                {
                    CItem tItem = new CItem();
                    tItem.ItemId = tItemList[i];
                    uiItemCtrl.ChangeItem(tItem, m_BitNum);
                    uiItemCtrl.SetLock(false);
                }
                else 
                {
                    uiItemCtrl.ChangeItem(null, m_BitNum);
                    uiItemCtrl.SetLock(true);
                }
            }
        }
        
        void UpdateDesc1() 
        {
            int tMax = PetData.GetShengLingBossCount();
            m_Desc1.text = StrDictionary.GetClientDictionaryString(16006, m_BossList.Count, tMax);
        }

        /// <summary>
        /// The hint describes the next cap, read from the limit row with Id cap + 1. For example, a
        /// cap of 3 reads row 4. A cap of 4 shows nothing. A cap of 2 always uses text 16008, while
        /// other caps use 16007 only if the next row is active.
        /// </summary>
        void InitBottom() 
        {
            int tMax = PetData.GetShengLingBossCount();
            if (tMax == 4)
            {
                m_Desc2.text = string.Empty;
                return;
            }
            var tData = DataInstance<Tab_ShengLingCopySceneLimit>.Instance.GetDataById(tMax + 1);
            if (tMax == 2)
            {
                m_Desc2.text = StrDictionary.GetClientDictionaryString(16008, Utils.GetLvlString(tData.UnLockParamList[0], true), tData.BossCount);
            }
            else 
            {
                if (tData.IsActive)
                {
                    m_Desc2.text = StrDictionary.GetClientDictionaryString(16007, Utils.GetLvlString(tData.UnLockParamList[0], true), tData.BossCount);
                }
                else 
                {
                    m_Desc2.text = string.Empty;
                }
            }
            
        }

        /// <summary>
        /// Collects the unique non -1 drops of every boss of the current type, not just the
        /// selected ones. The list is sent only in the show callback, once the all-drop window is
        /// there to receive the event.
        /// </summary>
        public void AllDropBtnOnClick() 
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUNDTYPE.COMMON_OP, 1f);
            if (m_TypeData == null)
            {
                return;
            }
            List<int> tList = new List<int>();
            var tTemp = DataInstance<Tab_ShengLingCopyScene>.Instance.ListData;
            for (int i = 0; i < tTemp.Count; i++) 
            {
                Tab_ShengLingCopyScene tEle = tTemp[i];
                if (tEle.Type == m_TypeData.Id) 
                {
                    for (int j = 0; j < tEle.ItemList.Count; j++) 
                    {
                        if (tEle.ItemList[j] != -1 && tList.Contains(tEle.ItemList[j]) == false)
                        {
                            tList.Add(tEle.ItemList[j]);
                        }
                    }
                }
            }
            UIManager.ShowUI((int)(UI_ID._UI_ID_PetShengLingAllDrop), delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<List<int>>(EEventType.Event_InitShengLingAllDropList, tList);
            });
        }

        /// <summary>
        /// An empty selection is refused with a tip. A selection below the cap asks for
        /// confirmation first, and the entry request is sent only through the box's confirm
        /// callback.
        /// </summary>
        public void GoBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUNDTYPE.COMMON_OP, 1f);
            if (m_TypeData == null)
            {
                return;
            }
            if (m_BossList.Count == 0)
            {
                MessageTipManager.ShowTips((int)MessageOfCode.GoShengLingCopysceneNeedBoss);
                return;
            }
            int tBossCount = PetData.GetShengLingBossCount();
            if (m_BossList.Count < tBossCount)
            {
                string tBoxStr = StrDictionary.GetClientDictionaryString(16010);
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(16011, m_BossList.Count, tBossCount), tBoxStr, GtoToCopyScene);
            }
            else 
            {
                GtoToCopyScene();
            }
        
        }

        /// <summary>
        /// Sends the type and the chosen boss Ids, then caches them; the next SetDefaultSelect
        /// restores this selection from that cache.
        /// </summary>
        void GtoToCopyScene() 
        {
            PlayerPreferenceData.ShengLingSelectBossCount = m_BossList.Count;
            CG_ShengLingCopyScen tData = new CG_ShengLingCopyScen();
            tData.TypeId = m_TypeData.Id;
            tData.BossList.AddRange(m_BossList);
            NetworkSystem.Instance.SendMessage(tData);
            GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType = m_TypeData.Id;
            GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingSelectBossList.Clear();
            GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingSelectBossList.AddRange(m_BossList);
        }
    }
}
