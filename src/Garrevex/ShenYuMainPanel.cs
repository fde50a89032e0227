/*
 * Drives the ShenYu main panel: the camp ranking list, today's stats, the weekly salary sub-panel,
 * and buttons for the shop, rank list, entering ShenYu and help. Awake creates a hidden item root,
 * binds widgets, draws the salary from cached ShenYuData and then calls OnEnable. OnEnable sends
 * CG_ShenYuDataAsk and subscribes to the panel-update and red-point events. Each GC_ShenYuDataRet
 * event redraws, in order, the camp ranking from ShenYuData.vCampList, today's stats from the
 * message, and the salary. The claimed state combines a mission-data comparison with the local
 * bGetOnClick flag.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using UnityEngine;

namespace Garrevex
{
    public class ShenYuMainPanel : ComponentBase
    {
        #region 组件
        private UIGrid m_LeftGrid;
        private GameObject m_LeftItem;
        private GameObject m_SalaryPanel;
        private UIGrid m_SalaryRewardList;
        private GameObject m_SuqItem;
        private GameObject m_SalaryNoRewardTips;
        private GameObject m_HasGot;
        private UILabel m_TodayZhanGong;
        private UILabel m_DuoQiCount;
        private UILabel m_CurrentXunXian;
        private UILabel m_TodayKillCount;
        #endregion
        #region 文字
        private UILabel m_XunXianLabel;
        private UILabel m_ResultLabel;
        #endregion
        #region 按钮
        private UIButton m_PointsStoreBtn;
        private UIButton m_SalaryBtn;
        private UIButton m_ZhouBangBtn;
        private UIButton m_RankBtn;
        private UIButton m_EnterBtn;
        private UIButton m_GetRewardBtn;
        private UIButton m_HelpBtn;
        private UIButton m_CloseSalaryBtn;
        #endregion
        /// <summary>
        /// NGUI color tag that opens a colored span around numbers; ColorEnd closes it.
        /// </summary>
        private const string TextColor = "[f9d50f]";
        private const string ColorEnd = "[-]";
        private const int CampCount = 3;
        /// <summary>
        /// The displayed flag count is capped at this value.
        /// </summary>
        private const int MaxFlagCount = 6;
        private int CurrentPoint = 0;
        /// <summary>
        /// Item display bit flags, computed once in Awake and passed to each salary reward item.
        /// </summary>
        private int m_BitNum = 0;
        private GameObject itemRoot;
        private Boolean bHasGot = false;//判断是否已经领取工资
        /// <summary>
        /// Set only in GetRewardOnClick and not reset in this class, so after one click the claim
        /// button and salary red points stay hidden for this component's lifetime.
        /// </summary>
        private Boolean bGetOnClick = false;//判断是否点击领取工资
        private GameObject m_FengLuRedPoint;
        private GameObject m_FengluGetRedPoint;
        /// <summary>
        /// Read from the player data pool on every access, so the panel always sees the current
        /// shared ShenYuData.
        /// </summary>
        ShenYuData m_ShenYuData { get { return GameManager.gameManager.PlayerDataPool.ShenYuData; } }

        public override void Awake()
        {
			//物品容器节点
			if (itemRoot == null)
            {
				// Created once; HideChildren and GetChild use it to park and reuse hidden list
				// items.
				itemRoot = UIManager.CreateEmptyNode(this.gameObject);
			}
            //请求物品的显示方式
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(13300);
            InitAttribute();
            UpdateSalaryInfo();
            OnEnable();
        }

        public override void OnEnable()
        {
            // The request goes out before the handlers are registered; the reply reaches
            // UpdataPanel through Event_UpdateShenYuPanel. OnDisable removes both handlers, and
            // OnDestroy calls it as well.
            ShenYuDataAsk();
            //更新数据
            CEventManager.Instance.RegisterEvent<GC_ShenYuDataRet>(EEventType.Event_UpdateShenYuPanel, UpdataPanel);
            //更新小红点
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenYuRedPoint, UpdateSalaryRedPoint);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent<GC_ShenYuDataRet>(EEventType.Event_UpdateShenYuPanel, UpdataPanel);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenYuRedPoint, UpdateSalaryRedPoint);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        /// <summary>
        /// The list indices must match the prefab's attribute order; button index 1 is not bound
        /// here. The Find paths must exist, because their result is dereferenced without a null
        /// check.
        /// </summary>
        private void InitAttribute()
        {
            AttributeList attr = GetAttrList();
            m_LeftGrid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
            m_LeftItem = attr.m_lstGameObj[1];
            m_SalaryPanel = attr.m_lstGameObj[2];
            m_SalaryRewardList = attr.m_lstGameObj[3].GetComponent<UIGrid>();
            m_SuqItem = attr.m_lstGameObj[4];
            m_TodayZhanGong = attr.m_lstLabel[0];
            m_DuoQiCount = attr.m_lstLabel[1];
            m_CurrentXunXian = attr.m_lstLabel[2];
            m_TodayKillCount = attr.m_lstLabel[3];
            m_XunXianLabel = attr.m_lstLabel[4];
            m_ResultLabel = attr.m_lstLabel[5];
            m_PointsStoreBtn = attr.m_lstUIButton[0];
            m_SalaryBtn = attr.m_lstUIButton[2];
            m_ZhouBangBtn = attr.m_lstUIButton[3];
            m_RankBtn = attr.m_lstUIButton[4];
            m_EnterBtn = attr.m_lstUIButton[5];
            m_GetRewardBtn = attr.m_lstUIButton[6];
            m_HelpBtn = attr.m_lstUIButton[7];
            m_CloseSalaryBtn = attr.m_lstUIButton[8];
            m_SalaryNoRewardTips = m_SalaryPanel.transform.Find("Content/NoRewardYips").gameObject; 
            m_HasGot = m_SalaryPanel.transform.Find("Content/YiLingQu").gameObject;
            m_FengLuRedPoint = m_SalaryBtn.transform.Find("RedPoint").gameObject;
            m_FengluGetRedPoint = m_GetRewardBtn.transform.Find("RedPoint").gameObject;

            m_PointsStoreBtn.onClick.Add(new EventDelegate(PointsStoreBtnOnClick));
            m_SalaryBtn.onClick.Add(new EventDelegate(SalaryBtnOnClick));
            m_ZhouBangBtn.onClick.Add(new EventDelegate(ZhouBangBtnOnClick));
            m_RankBtn.onClick.Add(new EventDelegate(RankBtnOnClick));
            m_EnterBtn.onClick.Add(new EventDelegate(EnterBtnOnClick));
            m_GetRewardBtn.onClick.Add(new EventDelegate(GetRewardOnClick));
            m_HelpBtn.onClick.Add(new EventDelegate(HelpBtnOnClick));
            m_CloseSalaryBtn.onClick.Add(new EventDelegate(CloseSalaryPanel));
        }

        //每个阵营战斗结果改变都会调用，拿到排名
        private void UpdateCampRank()
        {
            // All previous rows are hidden first, then reused in order by GetChild, so stale camps
            // do not remain visible.
            NGUITools.HideChildren(m_LeftGrid, itemRoot);
            // Sorts the shared list in place, which also changes vCampList order for any other
            // reader.
            SortFenJieItem(m_ShenYuData.vCampList);
            for (int i = 0; i < m_ShenYuData.vCampList.Count; i++)
            {
                GameObject go = NGUITools.GetChild(m_LeftGrid.gameObject, itemRoot, m_LeftItem);
                TopLeftItem campItem = CheckAndAddComp<TopLeftItem>(go, true);
                go.name = i.ToString();
                int type = m_ShenYuData.vCampList[i].Index;
                // Marks the row for the player's own camp; i is the 0-based rank after sorting.
                campItem.InitLeftItem((ESceneCamp)type, type == m_ShenYuData.Camp, 
                                      m_ShenYuData.vCampList[i].point, m_ShenYuData.vCampList[i].flagCount, i);
            }
            m_LeftGrid.Reposition();
        }

        public void SortFenJieItem(List<CampData> vList)
        {
            vList.Sort((CampData x, CampData y) => SortCamp(x, y));
        }

        /// <summary>
        /// Sorts by points descending, then flag count descending, then camp Index ascending. For
        /// example, A with 100 points, 2 flags and Index 1, and B with 100 points, 3 flags and
        /// Index 2, put B first.
        /// </summary>
        private int SortCamp(CampData tab_1, CampData tab_2)
        {
            if (tab_1.point != tab_2.point)
            {
                return tab_2.point - tab_1.point;//战功降序
            }
            else if (tab_1.flagCount != tab_2.flagCount)
            {
                return tab_2.flagCount - tab_1.flagCount;//占领旗帜数量降序
            }

            return tab_1.Index - tab_2.Index;//国家ID排序
        }

        private void UpdataPanel(GC_ShenYuDataRet vMsg)
        {
            // The ranking uses vCampList as it is when the event fires; the message itself only
            // feeds today's stats.
            UpdateCampRank();//更新排名
            UpdateTodayData(vMsg);
            UpdateSalaryInfo();
        }

        //更新今日战况数据
        private void UpdateTodayData(GC_ShenYuDataRet vMsg)
        {
            if (vMsg == null)
            {
                return;
            }
            int dayRank = vMsg.DailyGetPoint;
            int calCount = vMsg.CaptureFlagCount;
            // Daily points are capped for display. For example, DailyGetPoint 1200 with
            // MaxDayCount 1000 shows 1000/1000.
            if (vMsg.DailyGetPoint >= vMsg.MaxDayCount)
            {
                dayRank = vMsg.MaxDayCount;
            }
            //更新战功
            UIManager.SetLabel(m_TodayZhanGong, TextColor + dayRank.ToString() + "[-]/" + vMsg.MaxDayCount.ToString());
            if (calCount>=MaxFlagCount)
            {
                calCount = MaxFlagCount;
            }
            //更新夺旗数
            UIManager.SetLabel(m_DuoQiCount, StrDictionary.GetClientDictionaryString(99545, 
                                            TextColor + calCount.ToString() + ColorEnd));
            // The title tier here uses today's ShenYuPoint from the message; the salary below uses
            // LastWeekPoint instead.
            int reardType = m_ShenYuData.GetShenYuFengHaoId(vMsg.ShenYuPoint);
            CurrentPoint = vMsg.ShenYuPoint;
            Tab_ShenYuFengHaoBase vData = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetDataById(reardType);//获取当前等级
            if (vData==null)
            {
                return;
            }
            // Treats id + 1 as the next tier and shows points over that tier's threshold. At the
            // top tier, with no next row, only the points are shown.
            Tab_ShenYuFengHaoBase vData1 = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetDataById(reardType+1);
            //更新当前勋显
            if (vData1!=null)
            {
                //[f9d50f]2124[-]/5000
                UIManager.SetLabel(m_CurrentXunXian, vData.Name + TextColor + vMsg.ShenYuPoint.ToString() 
                                   + "[-]/" + vData1.Point.ToString());
            }
            else
            {
                UIManager.SetLabel(m_CurrentXunXian, vData.Name + TextColor + vMsg.ShenYuPoint.ToString() + ColorEnd);
            }
            UIManager.SetLabel(m_TodayKillCount, vMsg.KillCount.ToString());
        }
        //发送协议
        public void ShenYuDataAsk()
        {
            CG_ShenYuDataAsk req = new CG_ShenYuDataAsk();
            NetworkSystem.Instance.SendMessage(req);
        }
        #region 每日工资功能
        //更新工资信息
        private void UpdateSalaryInfo()
        {
            int pic = TimeCheckHelp.GetShenYuRefreshTime();
            long curDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenYuFengLu);
            // Equal values mean this period's salary is already recorded as received;
            // CanShowSalaryRedPoint uses the same test.
            bHasGot = pic == curDay;

            List<CItem> lstItem = new List<CItem>();
            int rearType = m_ShenYuData.GetShenYuFengHaoId(m_ShenYuData.LastWeekPoint);

            Tab_ShenYuFengHaoBase vData = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetDataById(rearType);
            // These two visibility conditions are exact complements: the reward grid shows only
            // for an existing row with Point above 0 and id other than 1, and the no-reward tip
            // shows otherwise.
            m_SalaryRewardList.gameObject.SetActive(vData != null && vData.Point > 0 && !(rearType == 1));
            m_SalaryNoRewardTips.gameObject.SetActive(vData == null || vData.Point <= 0 || rearType == 1);

            // The claim button disappears once the salary is received or clicked locally.
            m_GetRewardBtn.gameObject.SetActive(!bHasGot && !bGetOnClick);
            if (vData != null)
            {
                //上一周勋衔更新
                UIManager.SetLabel(m_XunXianLabel, StrDictionary.GetClientDictionaryString(99225, vData.Name));
                string desc = "";
                // Each branch walks paired id and count lists. Entries where either value is -1
                // are skipped, and each count list is indexed with the id list's index, so it must
                // be at least as long.
                if (m_ShenYuData.LastWeekResult == 1)
                {
                    desc = StrDictionary.GetClientDictionaryString(99231);
                    for (int i = 0; i < vData.WinItemIdList.Count; i++)
                    {
                        if ((vData.WinItemIdList[i] != -1) && (vData.WinItemCountList[i] != -1))
                        {
                            CItem vItem = new CItem();
                            vItem.ItemId = vData.WinItemIdList[i];
                            vItem.ItemCount = vData.WinItemCountList[i];
                            lstItem.Add(vItem);
                        }
                    }
                }
                else if (m_ShenYuData.LastWeekResult == 2)
                {
                    desc = StrDictionary.GetClientDictionaryString(99228);
                    for (int r = 0; r < vData.SecondItemIdList.Count; r++)
                    {
                        if ((vData.SecondItemIdList[r] != -1) && (vData.SecondItemCountList[r] != -1))
                        {
                            CItem vItem = new CItem();
                            vItem.ItemId = vData.SecondItemIdList[r];
                            vItem.ItemCount = vData.SecondItemCountList[r];
                            lstItem.Add(vItem);
                        }
                    }
                }
                else if (m_ShenYuData.LastWeekResult == 3)
                {
                    desc = StrDictionary.GetClientDictionaryString(99232);
                    for (int s = 0; s < vData.LoseItemIdList.Count; s++)
                    {
                        if ((vData.LoseItemIdList[s] != -1) && (vData.LoseItemCountList[s] != -1))
                        {
                            CItem vItem = new CItem();
                            vItem.ItemId = vData.LoseItemIdList[s];
                            vItem.ItemCount = vData.LoseItemCountList[s];
                            lstItem.Add(vItem);
                        }
                    }
                }
                //神域战况
                UIManager.SetLabel(m_ResultLabel, StrDictionary.GetClientDictionaryString(99227, desc));
                // Tier 1 disables the button; the received mark shows only after a local click,
                // not from bHasGot.
                if (rearType == 1)
                {
                    m_GetRewardBtn.isEnabled = false;
                    if (bGetOnClick == true)
                    {
                        m_HasGot.gameObject.SetActive(true);
                    }
                    else
                    {
                        m_HasGot.gameObject.SetActive(false);
                    }
                }
                else
                {
                    //已经领取此周奖励
                    m_HasGot.gameObject.SetActive(bHasGot || bGetOnClick);
                    m_GetRewardBtn.isEnabled = true;
                }
            }
            // When vData is null, isEnabled keeps whatever value an earlier call set.
            m_FengluGetRedPoint.gameObject.SetActive(!bHasGot && m_GetRewardBtn.isEnabled);

            // Items are rebuilt from lstItem on every call; an empty list leaves the grid with no
            // visible items.
            NGUITools.HideChildren(m_SalaryRewardList, itemRoot);
            for (int i = 0; i < lstItem.Count; i++)
            {
                GameObject go = NGUITools.GetChild(m_SalaryRewardList.gameObject, itemRoot, m_SuqItem);
                UIItemCtrl comp = CheckAndAddComp<UIItemCtrl>(go, true);
                comp.ChangeItem(lstItem[i], m_BitNum);
                comp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            m_SalaryRewardList.Reposition();

            //更新小红点
            UpdateSalaryRedPoint();
        }

        /// <summary>
        /// Hidden after a local claim click even if ShenYuData still reports a pending salary.
        /// </summary>
        private void UpdateSalaryRedPoint()
        {
            bool bShow = m_ShenYuData.CanShowSalaryRedPoint();
            m_FengLuRedPoint.SetActive(bShow && !bGetOnClick);
        }

        #endregion

        #region ClickEvent
        //积分商店
        private void PointsStoreBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            //打开积分商店，神域积分标签
            GameManager.gameManager.PlayerDataPool.IsShenYuGoToShop = true;
            UIManager.AddCacheUIInfoToUI(EUIID.UI_ShenYuMain, 0);
            UIManager.ShowUI(EUIID.UI_Exshop, CallBack);
            void CallBack(bool bSucc, object[] param)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, 2, 105);
            }
        }
        //工资
        private void SalaryBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            m_SalaryPanel.SetActive(true);
        }
        //周榜
        private void ZhouBangBtnOnClick()
        {
            // Only plays a sound; no panel is opened.
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        }
        //排行榜
        private void RankBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ShowUI(EUIID.UI_ShenYuTopList);
        }
        //进入神域
        private void EnterBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            // When the player is already in a ShenYu scene, a tip is shown and no request is sent.
            if (Utils.IsInShenYu(GameManager.gameManager.RunningScene))
            {
                MessageTipManager.ShowTips(99245);
                return;
            }
            //进入副本请求
            CG_GoToWanMoDao msg = new CG_GoToWanMoDao();
            // Fixed request values sent for every click.
            msg.Type = 0;
            msg.BossId = 1351;
            NetworkSystem.Instance.SendMessage(msg);
        }
        //关闭工资面板
        void CloseSalaryPanel()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
            m_SalaryPanel.SetActive(false);
            // Refreshes the salary red point when the sub-panel is closed.
            UpdateSalaryRedPoint();
        }
        //领取工资
        private void GetRewardOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_RequestShenYuFengLuReward msg = new CG_RequestShenYuFengLuReward();
            NetworkSystem.Instance.SendMessage(msg);
            // The local flag is set right after sending, without waiting for a reply, and is
            // mirrored into ShenYuData.bGetSalary.
            bGetOnClick = true;
            m_ShenYuData.bGetSalary = bGetOnClick;
            //发送工资红点事件
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
            UpdateSalaryInfo();
            UpdateSalaryRedPoint();
        }
        //帮助
        private void HelpBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            // Turns the literal backslash-n sequences in the dictionary text into real line
            // breaks.
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(99223).Replace("\\n", "\n"),
                                    StrDictionary.GetClientDictionaryString(99222));
        }
        #endregion
    }
}
