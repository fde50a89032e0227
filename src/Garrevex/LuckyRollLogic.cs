/*
 * Drives a lucky-roll wheel panel with eight prize slots, a low and a high tier, single and multi
 * draws, a free-coin claim and a countdown to the activity end. Player actions send
 * CG_TimeLimitActivity_Ask requests, and results come back through the Event_StartOneRoll and
 * Event_StartTenRoll events. A single draw spins m_RollSlow to the won slot, then ClearSlowRoll
 * plays the reward effects. A multi draw plays m_RollTen, then OnFinishTenRoll opens UI 509 to
 * list the prizes. bShow, nCount and NowIndex are shared across these paths, and InitInspector
 * must bind every field before any other method runs.
 */
using System;
using Games.Item;
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
    public class LuckyRollLogic : ComponentBase
    {
        /// <summary>
        /// Eight prize-slot item displays, indexed by a result's RollId (0 to 7).
        /// </summary>
        UIItemCtrl[] m_FireWorks;
        GameObject m_HighRollPanel;
        GameObject m_LowRollPanel;
        UIItemCtrl FreeCoin;
        GameObject m_NoLingQu;
        GameObject m_LingQu;
        GameObject m_LingQuEffect;
        GameObject m_FreePanel;
        GameObject m_RollPanel;
        GameObject m_HighBtn;
        GameObject m_HighHuiBtn;
        GameObject m_LowBtn;
        GameObject m_LowHuiBtn;
        GameObject m_HighRed;
        GameObject m_HighRed2;
        GameObject m_LowRed;
        GameObject m_LowRed2;
        GameObject m_FreeRed;
        GameObject m_RollEff;
        GameObject m_SingleRollEff;
        /// <summary>
        /// Three tweens on the roll panel, matched by tweenGroup 1, 2 and 3 in InitInspector. When
        /// m_RollQuick finishes it starts the slow spin, the slow spin ends in ClearSlowRoll, and
        /// the multi spin ends in OnFinishTenRoll.
        /// </summary>
        TweenRotation m_RollQuick;
        TweenRotation m_RollSlow;
        TweenRotation m_RollTen;
        /// <summary>
        /// Effect anchors, one per wheel slot and in the same index order as m_FireWorks.
        /// ClearSlowRoll empties them and spawns a highlight on the won slot.
        /// </summary>
        GameObject[] m_EffRoll;
        GameObject m_ShopRedPoint;
        UILabel m_Dic;
        UILabel m_TimeLable;
        UILabel m_MoneyNum;
        UILabel m_HighTenNum;
        UILabel m_HighOneNum;
        UILabel m_LowOneNum;
        UILabel m_LowTenNum;
        GameObject m_changzhuEffect;
        UILabel m_MonetNum;
        /// <summary>
        /// Results of the latest multi draw, copied in by InitTenRoll and read by UpdateShowPanel
        /// and ClearSlowRoll.
        /// </summary>
        List<LuckyRollItem> m_TenRoll;
        LuckyRollItem m_OneRoll;
        /// <summary>
        /// While positive, CountDown keeps restarting the slow spin and OnRollFinish leaves the
        /// buttons greyed. StopRollAndClear resets it to 0.
        /// </summary>
        int nCount;

        /// <summary>
        /// Slot the wheel is taken to rest on when computing spin distance in GetCurIndex. It is
        /// reset to 0 whenever the wheel rotation is reset.
        /// </summary>
        int NowIndex;
        int FireWorkItemId;

        /// <summary>
        /// True from the moment a multi draw starts spinning until OnFinishTenRoll shows its
        /// results. Click handlers test it to skip straight to the results.
        /// </summary>
        public bool bShow;
        int m_BitNum;

        /// <summary>
        /// Unregisters the event handlers by reusing OnDisable, after stopping any spin so no tween
        /// callback fires on torn-down effects.
        /// </summary>
        public override void OnDestroy()
        {
            StopRollAndClear();
            OnDisable();
        }

        /// <summary>
        /// Order matters here: InitInspector must bind the fields before the red-point, panel and
        /// slot calls touch them. OnEnable is then invoked directly so the effects and event
        /// handlers exist right after creation.
        /// </summary>
        public override void Awake()
        {
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
            InitInspector();
            CheckItemRedPoint();
            CheckFreeRedPoint();
            m_LowRollPanel.SetActive(true);
            m_HighRollPanel.SetActive(false);
            UpdateShopInfo();
            m_FreePanel.SetActive(false);
            InitFreeAct();
            SetRollItemInfo(ELuckyRollType.Type_Low);
            OnEnable();

            // A cached UI value whose hundreds part is positive opens the high tab; anything else
            // opens the low tab.
            if(UIManager.GetCacheUIInfo()/100 > 0)
            { 
                OnClickHighBtn();
            }
            else
            { 
                OnClickLowBtn();
            }

            // Lets Update run once the timer is set up, which drives CountDown.
            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }

        public override void OnEnable()
        {
            // Clears the effect group before creating both wheel effects into it, so each enable
            // starts from one copy.
            EffectManager.Instance.RemoveByGroupName("BG_UI_qiyuan_01");
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_03", m_RollEff, 0, "BG_UI_qiyuan_01");
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_DC_01", m_SingleRollEff, 0, "BG_UI_qiyuan_01");
            InitNum();
            // InitNum and UpdateShopInfo both listen to the same activity update. InitNum also
            // calls UpdateShopInfo itself.
            CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, InitNum);
            CEventManager.Instance.RegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartOneRoll, InitStart);
            CEventManager.Instance.RegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartTenRoll, InitTenRoll);
            CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
        }
        /// <summary>
        /// Must remove exactly the handlers and event types registered in OnEnable, with matching
        /// generic arguments, or the removal won't match.
        /// </summary>
        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, InitNum);
            CEventManager.Instance.UnRegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartOneRoll, InitStart);
            CEventManager.Instance.UnRegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartTenRoll, InitTenRoll);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
        }

        /// <summary>
        /// Binds scene objects by position in the attribute lists, so the inspector order must
        /// match these indices exactly. For example, game objects 0 to 7 are the prize slots and 24
        /// to 31 their effect anchors, while labels and buttons follow their own list order.
        /// </summary>
        void InitInspector()
        {
            bShow = false;
            m_TenRoll = new List<LuckyRollItem>();
            m_OneRoll = new LuckyRollItem();
            AttributeList list = GetAttrList();
            List<GameObject> gList = list.m_lstGameObj;
            m_FireWorks = new UIItemCtrl[8];
            for (int i = 0; i < 8; i++)
            {
                m_FireWorks[i] = CheckAndAddComp<UIItemCtrl>(gList[i], true);
            }
            m_HighRollPanel = gList[8];
            m_LowRollPanel = gList[9];
            FreeCoin = CheckAndAddComp<UIItemCtrl>(gList[10], true);
            m_LingQu = gList[11];
            m_LingQuEffect = gList[34];
            m_NoLingQu = gList[35];
            m_FreePanel = gList[12];
            m_RollPanel = gList[13];
            m_HighBtn = gList[14];
            m_HighHuiBtn = gList[15];
            m_LowBtn = gList[16];
            m_LowHuiBtn = gList[17];
            m_HighRed = gList[18];
            m_LowRed = gList[19];
            m_FreeRed = gList[20];
            m_HighRed2 = gList[21];
            m_LowRed2 = gList[22];
            m_RollEff = gList[23];
            m_SingleRollEff = gList[33];
            m_EffRoll = new GameObject[8];
            m_EffRoll[0] = gList[24];
            m_EffRoll[1] = gList[25];
            m_EffRoll[2] = gList[26];
            m_EffRoll[3] = gList[27];
            m_EffRoll[4] = gList[28];
            m_EffRoll[5] = gList[29];
            m_EffRoll[6] = gList[30];
            m_EffRoll[7] = gList[31];
            m_ShopRedPoint = gList[32];
            m_changzhuEffect = gList[36];
            // The roll panel must carry tweens in groups 1, 2 and 3. A missing group leaves its
            // field null, and the SetOnFinished call for it below then fails.
            TweenRotation[] tRo = m_RollPanel.GetComponents<TweenRotation>();
            for (int i = 0; i < tRo.Length; i++)
            {
                if (tRo[i].tweenGroup == 1)
                {
                    m_RollQuick = tRo[i];
                }
                else if (tRo[i].tweenGroup == 2)
                {
                    m_RollSlow = tRo[i];
                }
                else if (tRo[i].tweenGroup == 3)
                {
                    m_RollTen = tRo[i];
                }
            }
            m_RollQuick.SetOnFinished(InitOnFinish);
            m_RollSlow.SetOnFinished(ClearSlowRoll);
            m_RollTen.SetOnFinished(OnFinishTenRoll);
            List<UILabel> lList = list.m_lstLabel;
            m_TimeLable = lList[0];
            m_MoneyNum = lList[1];
            m_HighTenNum = lList[2];
            m_HighOneNum = lList[3];
            m_LowOneNum = lList[4];
            m_LowTenNum = lList[5];
            m_Dic = lList[6];
            m_MonetNum = lList[7];


            // Buttons 10 and 11 both route to OnClickMask, so either mask area can skip or settle
            // a spin.
            List<UIButton> uBtn = list.m_lstUIButton;
            uBtn[0].onClick.Add(new EventDelegate(OnClickHighBtn));
            uBtn[1].onClick.Add(new EventDelegate(OnClickHighOne));
            uBtn[2].onClick.Add(new EventDelegate(OnClickHighTen));
            uBtn[3].onClick.Add(new EventDelegate(OnClickLowBtn));
            uBtn[4].onClick.Add(new EventDelegate(OnClickLowOne));
            uBtn[5].onClick.Add(new EventDelegate(OnClickLowTen));
            uBtn[6].onClick.Add(new EventDelegate(OnOpenFreePanel));
            uBtn[7].onClick.Add(new EventDelegate(OnCloseFreePanel));
            uBtn[8].onClick.Add(new EventDelegate(OnClickFreeCoin));
            uBtn[9].onClick.Add(new EventDelegate(OnClickHelp));
            uBtn[10].onClick.Add(new EventDelegate(OnClickMask));
            uBtn[11].onClick.Add(new EventDelegate(OnClickMask));
        }
        /// <summary>
        /// Tapping the mask during a multi draw jumps to its results. During a single spin it snaps
        /// the wheel to its final angle, e.g. RollId 3 from NowIndex 0 gives -135 degrees, which is
        /// the slow tween's target minus the two full turns. It then runs the same finish path as a
        /// natural stop.
        /// </summary>
        public void OnClickMask()
        {
            if (bShow)//快速转出奖励
            {
                OnFinishTenRoll();
                StopRollAndClear();
            }
            else if (m_RollSlow.enabled)//停止转动将还原为原始位置
            {
                m_RollSlow.enabled = false;
                int nToIndex = GetCurIndex(m_OneRoll.RollId);
                m_RollSlow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -nToIndex * 45));
                ClearSlowRoll();
            }
        }
        /// <summary>
        /// While a multi draw is pending, the tap only reveals its results, and the help box opens
        /// on a later tap. The dictionary text stores line breaks as a literal backslash-n, which
        /// is replaced with real newlines before display.
        /// </summary>
        public void OnClickHelp()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            if (bShow)//快速转出奖励
            {
                OnFinishTenRoll();
            }
            else
            {
                StopRollAndClear();
                HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(139010).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(139009), NGUIText.Alignment.Left, 0);
            }
        }
        /// <summary>
        /// Handles the server's multi-draw result. The buttons are greyed, the results are copied
        /// into m_TenRoll, and the multi tween is restarted from the beginning. Its finish
        /// callback, OnFinishTenRoll, then shows the prizes.
        /// </summary>
        public void InitTenRoll(List<LuckyRollItem> nRoll)
        {
            m_HighBtn.SetActive(false);
            m_HighHuiBtn.SetActive(true);
            m_LowBtn.SetActive(false);
            m_LowHuiBtn.SetActive(true);
            m_TenRoll.Clear();
            m_TenRoll.AddRange(nRoll);
            bShow = true;

            m_RollEff.SetActive(true);
            m_RollTen.enabled = true;
            m_RollTen.ResetToBeginning();
            m_RollTen.PlayForward();
        }

        public override void Update()
        {
            CountDown();
        }
        /// <summary>
        /// Called by the multi tween's finish and by every skip handler. The bShow guard makes UI
        /// 509 open only once per draw, while OnRollFinish runs each time to restore buttons and
        /// red points.
        /// </summary>
        public void OnFinishTenRoll()
        {
            if(bShow)
            {
                m_RollEff.SetActive(false);
                bShow = false;
                NowIndex = 0;
                UIManager.ShowUI(509, UpdateShowPanel);
            }
            OnRollFinish();
        }
        /// <summary>
        /// Callback after UI 509 loads. It lists one entry per multi-draw result, each with state
        /// 0, and picks the tier by which roll panel is active. The high tier uses the item from
        /// config 3401 and passes true; the low tier uses config 3400 and passes false. Both pass
        /// that item's UseParam times 10. If either config row is missing, the buttons stay greyed.
        /// </summary>
        void UpdateShowPanel(bool bSuccess, object[] param)
        {
            Tab_ClientConfig LowOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig LowTenConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (LowOneConfig == null || LowTenConfig == null)
                return;

            m_HighBtn.SetActive(true);
            m_HighHuiBtn.SetActive(false);
            m_LowBtn.SetActive(true);
            m_LowHuiBtn.SetActive(false);

            List<CItem> nList = new List<CItem>();
            nList.Clear();
            List<int> nState = new List<int>();
            for (int i = 0; i < m_TenRoll.Count; i++)
            {
                CItem temp = new CItem();
                temp.ItemId = m_TenRoll[i].ItemId;
                nList.Add(temp);
                nState.Add(0);
            }
            if (m_HighRollPanel.activeSelf)
            {
                int datanum = LowTenConfig.Param;
                Tab_CommonItem dataconfig = DataInstance<Tab_CommonItem>.Instance.GetDataById(datanum);
                if (dataconfig != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitLuckyRollShowPanel, nList, nState, dataconfig.UseParam * 10, 0, true, null);
                }
            }
            else if (m_LowRollPanel.activeSelf)
            {
                int datanum = LowOneConfig.Param;
                Tab_CommonItem dataconfig = DataInstance<Tab_CommonItem>.Instance.GetDataById(datanum);
                if (dataconfig != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitLuckyRollShowPanel, nList, nState, dataconfig.UseParam * 10, 0, false, null);
                }
            }
        }
        /// <summary>
        /// Handles the server's single-draw result and only reads the first entry, so the list must
        /// be non-empty. The null check skips the event when the fields are not bound. The slow
        /// spin starts at once, without the quick tween.
        /// </summary>
        public void InitStart(List<LuckyRollItem> nRoll)
        {
            if(m_HighBtn == null)
            {
                return;
            }

            m_OneRoll = nRoll[0];

            m_HighBtn.SetActive(false);
            m_HighHuiBtn.SetActive(true);
            m_LowBtn.SetActive(false);
            m_LowHuiBtn.SetActive(true);

            InitOnFinish();

            m_SingleRollEff.SetActive(true);
        }

        /// <summary>
        /// Counts slot steps forward on the eight-slot wheel from NowIndex to the target, wrapping
        /// past slot 7. For example, from 6 to 2 gives 8-6+2=4, and from 2 to 6 gives 4. Equal
        /// slots give 8, so the wheel still makes a full extra turn instead of not moving.
        /// </summary>
        public int GetCurIndex(int NextInde)
        {
            if (NowIndex > NextInde)
            {
                return 8 - NowIndex + NextInde;
            }
            else if (NowIndex == NextInde)
            {
                return 8;
            }
            else
            {
                return NextInde - NowIndex;
            }
        }
        /// <summary>
        /// Sets up a single, non-looping slow spin from 0 to two full turns plus 45 degrees per
        /// slot step (360/8). For example, RollId 3 from NowIndex 0 gives -720-135 = -855 degrees.
        /// The negative z makes the wheel turn clockwise.
        /// </summary>
        public void InitOnFinish()
        {
            if (m_HighBtn == null)
            {
                return;
            }
            m_HighBtn.SetActive(false);
            m_HighHuiBtn.SetActive(true);
            m_LowBtn.SetActive(false);
            m_LowHuiBtn.SetActive(true);

            int nToIndex = GetCurIndex(m_OneRoll.RollId);

            m_RollSlow.style = UITweener.Style.Once;
            m_RollSlow.from = new Vector3(0, 0, 0);
            m_RollSlow.to = new Vector3(0, 0, -720 - nToIndex * 45);
            m_RollSlow.enabled = true;
            m_RollSlow.ResetToBeginning();
            m_RollSlow.PlayForward();
        }

        /// <summary>
        /// Removes the slot highlights, stops all three tweens, puts the wheel back at identity
        /// rotation and zeroes the counters before restoring the buttons. Tab switches and the help
        /// and free panels call it so no spin keeps running underneath them.
        /// </summary>
        public void StopRollAndClear()
        {
            for (int i = 0; i < 8; i++)
            {
                ComponentTools.DestroyChildrenComponents(m_EffRoll[i].transform, this);
            }

            m_RollSlow.enabled = false;
            m_RollQuick.enabled = false;
            m_RollTen.enabled = false;
            nCount = 0;
            m_RollPanel.transform.localRotation = new Quaternion(0, 0, 0, 1);
            NowIndex = 0;
            OnRollFinish();
        }

        /// <summary>
        /// Buttons only return to their active form once no further spins are queued (nCount at or
        /// below 0). The red points are refreshed every time, since a draw consumes items.
        /// </summary>
        public void OnRollFinish()
        {
            CheckItemRedPoint();
            if (nCount <= 0)
            {
                m_HighBtn.SetActive(true);
                m_HighHuiBtn.SetActive(false);
                m_LowBtn.SetActive(true);
                m_LowHuiBtn.SetActive(false);
            }

            m_SingleRollEff.SetActive(false);
        }
        /// <summary>
        /// Finish handler for the slow spin. It fires the item fly effect for the prize that just
        /// landed: the nCount-th multi result while nCount is positive, otherwise the single
        /// result.
        /// </summary>
        public void ClearSlowRoll()
        {
            int tempRoll = -1;
            if(nCount > 0)
            {
                if (m_TenRoll != null && nCount < m_TenRoll.Count)//可能背包满导致不满10个暂时特殊处理
                {
                    CItem nItem = new CItem();
                    nItem.ItemId = m_TenRoll[nCount].ItemId;
                    tempRoll = m_TenRoll[nCount].RollId;
                    CEventManager.Instance.FireEvent(EEventType.Event_CreateItemFlyEffect, nItem);
                }
            }
            else
            {
                if (m_OneRoll != null)
                {
                    CItem nItem = new CItem();
                    nItem.ItemId = m_OneRoll.ItemId;
                    tempRoll = m_OneRoll.RollId;
                    CEventManager.Instance.FireEvent(EEventType.Event_CreateItemFlyEffect, nItem);
                }
            }
            // Old highlights are cleared before the new one is added, so only the won slot glows.
            for (int i = 0; i < 8; i++)
            {
                ComponentTools.DestroyChildrenComponents(m_EffRoll[i].transform, this);
            }
            // Odd slots get the _02 highlight and even slots the _01 highlight. RollIds outside 0
            // to 7 get no highlight.
            if(tempRoll >= 0 && tempRoll < 8)
            {
                switch (tempRoll)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_02", m_EffRoll[tempRoll],0, "BG_UI_qiyuan_01");
                        break;
                    default:
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_01", m_EffRoll[tempRoll],0, "BG_UI_qiyuan_01");
                        break;
                }
            }

            m_RollSlow.enabled = false;
            OnRollFinish();
        }
        /// <summary>
        /// While a multi draw is pending, this only reveals the results and leaves the free panel
        /// closed. Otherwise any spin is stopped and the panel's state is refreshed before it is
        /// shown.
        /// </summary>
        public void OnOpenFreePanel()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            if (bShow)//快速转出奖励
            {
                OnFinishTenRoll();
                return;
            }
            StopRollAndClear();
            m_FreePanel.SetActive(true);
            InitFreeAct();
        }
        public void OnCloseFreePanel()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            // The panel is deactivated through ClosePanel only after the close animation
            // completes.
            UIAnimationUtil.CommonCloseUI(m_FreePanel, new EventDelegate.Callback(ClosePanel));
        }
        void ClosePanel() { m_FreePanel.SetActive(false); }
        /// <summary>
        /// Sends the free-coin claim as request type 4 for activity 26. The panel is hidden
        /// immediately; the claim status refreshes when InitFreeAct next runs.
        /// </summary>
        public void OnClickFreeCoin()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            CG_TimeLimitActivity_Ask systemMsg = new CG_TimeLimitActivity_Ask();
            systemMsg.TimeLimitActivityId = 26;
            systemMsg.ReqType = 4;
            m_FreePanel.SetActive(false);
            NetworkSystem.Instance.SendMessage(systemMsg);
        }
        /// <summary>
        /// Seconds component last shown by CountDown, starting at -1 so the first call always
        /// writes the label.
        /// </summary>
        int nTime1 = -1;

        /// <summary>
        /// Runs every frame. While nCount is positive and the slow spin has stopped, the next spin
        /// is started.
        /// </summary>
        public void CountDown()
        {
            if (nCount > 0 && !m_RollSlow.enabled)
            {
                InitOnFinish();
            }

            DateTime endTime = GameManager.gameManager.ServerCfg.LuckyRollEndTime;

            DateTime now = ServerTimeHelper.GetCurDateTime();
            if (now < endTime)
            {
                TimeSpan ts = endTime - now;
                int sec = ts.Seconds;

                // The text is rebuilt only when the seconds component changes, roughly once per
                // second, even though the smallest unit shown is minutes.
                if (nTime1 != sec)
                {
                    nTime1 = sec;
                    string result;
                    var strBuider = MyStrBuilder.Get();
                    // Two units at most are shown, from the largest non-zero one. For example, 1
                    // day 3 hours 20 minutes shows days and hours, and 0 days 2 hours 5 minutes
                    // shows hours and minutes. Under an hour, only minutes are shown, so the final
                    // minute reads as 0.
                    if (ts.Days != 0)
                    {
                        strBuider.Append(ts.Days);
                        strBuider.Append(Utils.Day);

                        strBuider.Append(ts.Hours);
                        strBuider.Append(Utils.Hour);
                    }
                    else if (ts.Hours != 0)
                    {
                        strBuider.Append(ts.Hours);
                        strBuider.Append(Utils.Hour);

                        strBuider.Append(ts.Minutes);
                        strBuider.Append(Utils.Minute);
                    }
                    else
                    {
                        strBuider.Append(ts.Minutes);
                        strBuider.Append(Utils.Minute);
                    }
                    
                    result = strBuider.ToString();
                    MyStrBuilder.Recycle(strBuider);

                    m_TimeLable.text = result;
                }
            }
            else
            {
                m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
            }
        }
        /// <summary>
        /// Shows the free-coin red point only when the coin is unclaimed and today's value is at
        /// least 150.
        /// </summary>
        public void CheckFreeRedPoint()
        {
            //每日五点刷新
            int DataTimeEx = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
            int nCurValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
            // The mission value packs a refresh stamp times 1000 plus the day's count. If the
            // stamp is 57 and the stored value is 57160, then 57160/1000 = 57 matches and the
            // count is 160. A stamp from an earlier period means the count is treated as 0.
            if (nCurValue / 1000 == DataTimeEx)
            {
                nCurValue %= 1000;
            }
            else
            {
                nCurValue = 0;
            }

            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeLuckyCoinRecord) == 1
                ||
                nCurValue < 150
                )
            {
                m_FreeRed.SetActive(false);
            }
            else
            {
                m_FreeRed.SetActive(true);
            }
        }

        /// <summary>
        /// Uses the same unpacking and 150 threshold as CheckFreeRedPoint. Three states are
        /// possible: already claimed, not yet eligible, or eligible with the highlight effect.
        /// </summary>
        public void InitFreeAct()
        {
            m_Dic.text = StrDictionary.GetClientDictionaryString(139001);
            int DataTimeEx = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
            int nCurValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
            if (nCurValue / 1000 == DataTimeEx)
            {
                nCurValue %= 1000;
            }
            else
            {
                nCurValue = 0;
            }

            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeLuckyCoinRecord) == 1)
            {
                m_LingQu.SetActive(false);
                m_NoLingQu.SetActive(true);
                m_LingQuEffect.SetActive(false);
            }
            else if (nCurValue < 150)
            {
                m_LingQu.SetActive(true);
                m_NoLingQu.SetActive(false);
                m_LingQuEffect.SetActive(false);
            }
            else
            {
                m_LingQu.SetActive(true);
                m_NoLingQu.SetActive(false);
                m_LingQuEffect.SetActive(true);
            }

            // The free coin preview shows the item id from config 3100 and the count from config
            // 3101. If either row is missing, it is left unchanged.
            Tab_ClientConfig Item = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3100);
            Tab_ClientConfig ItemNum = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3101);
            if (ItemNum == null || Item == null)
                return;
            CItem temp = new CItem();
            temp.ItemId = Item.Param;
            temp.ItemCount = ItemNum.Param;
            FreeCoin.ChangeItem(temp, m_BitNum);
            FreeCoin.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        /// <summary>
        /// The activity counts as open from its start time inclusive up to its end time exclusive.
        /// </summary>
        public bool IsOpenActivityFireWorks()
        {
            ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
            DateTime endTime = serverConfig.LuckyRollEndTime;
            DateTime now = ServerTimeHelper.GetCurDateTime();
            if (now >= serverConfig.LuckyRollStartTime && now < endTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes counts, labels and red points after an activity update. The null check skips
        /// the call when the labels are not bound.
        /// </summary>
        public void InitNum()
        {
            if(m_LowOneNum == null)
            {
                return;
            }
            Tab_ClientConfig LowOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig LowTenConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (LowOneConfig == null || LowTenConfig == null)
                return;
            CheckFreeRedPoint();
            UpdateShopInfo();

            //---1.更新道具数量
            m_MoneyNum.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopScore).ToString();

            // The low-tier item count is shown against 8 for the multi draw and 1 for the single
            // draw. For example, 5 items shows "5/8" in red and "5/1" in the normal color.
            int LowOneBox = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowOneConfig.Param);
            m_LowTenNum.color = Utils.GetColorByString("1C2832");
            m_LowOneNum.color = Utils.GetColorByString("1C2832");
            if (LowOneBox < 8)
            {
                m_LowTenNum.color = Utils.GetColorByString("FF3E3E");
            }
            if (LowOneBox < 1)
            {
                m_LowOneNum.color = Utils.GetColorByString("FF3E3E");
            }
            m_LowTenNum.text = LowOneBox.ToString() + "/8";
            m_LowOneNum.text = LowOneBox.ToString() + "/1";

            // The same display is applied to the high tier, which reads the item from config 3401.
            int LowTenBox = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowTenConfig.Param);
            m_HighOneNum.color = Utils.GetColorByString("1C2832");
            m_HighTenNum.color = Utils.GetColorByString("1C2832");
            if (LowTenBox < 8)
            {
                m_HighTenNum.color = Utils.GetColorByString("FF3E3E");
            }
            if (LowTenBox < 1)
            {
                m_HighOneNum.color = Utils.GetColorByString("FF3E3E");
            }
            m_HighTenNum.text = LowTenBox.ToString() + "/8";
            m_HighOneNum.text = LowTenBox.ToString() + "/1";

            //---2.更新红点
            CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckTimeLimitActRetPoint);

            CheckItemRedPoint();
        }

        public void UpdateShopInfo()
        {
            m_MonetNum.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        }

        /// <summary>
        /// The null check covers calls made before InitInspector has bound the panels. A pending
        /// multi draw is revealed instead of switching tabs. Otherwise, the wheel is reset before
        /// the slots are loaded with the high tier's prizes.
        /// </summary>
        public void OnClickHighBtn()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            if (m_HighRollPanel == null)
            {
                return;
            }

            if (bShow)//快速转出奖励
            {
                OnFinishTenRoll();
                return;
            }
            m_HighRollPanel.SetActive(true);
            m_LowRollPanel.SetActive(false);
            StopRollAndClear();
            SetRollItemInfo(ELuckyRollType.Type_High);
        }
        /// <summary>
        /// Same as OnClickHighBtn for the low tier, without the null check.
        /// </summary>
        public void OnClickLowBtn()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            if (bShow)//快速转出奖励
            {
                OnFinishTenRoll();
                return;
            }
            m_HighRollPanel.SetActive(false);
            m_LowRollPanel.SetActive(true);
            StopRollAndClear();
            SetRollItemInfo(ELuckyRollType.Type_Low);
        }
        /// <summary>
        /// Places each prize into the slot given by its RollId. Entries outside 0 to 7 are skipped,
        /// and slots not named in the list keep whatever item they showed before. An unknown type
        /// leaves the list empty, so nothing changes.
        /// </summary>
        public void SetRollItemInfo(ELuckyRollType vType)
        {
            ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
            List<LuckyRollItem> vItemList = new List<LuckyRollItem>();
            if (vType == ELuckyRollType.Type_High)
            {
                vItemList = GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo;
            }
            else if (vType == ELuckyRollType.Type_Low)
            {
                vItemList = GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo;
            }

            for (int i = 0; i < vItemList.Count; i++)
            {
                if (vItemList[i].RollId >= 0 && vItemList[i].RollId < 8)
                {
                    CItem nItem = new CItem();
                    nItem.ItemId = vItemList[i].ItemId;
                    m_FireWorks[vItemList[i].RollId].ChangeItem(nItem, m_BitNum);
                    m_FireWorks[vItemList[i].RollId].SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        /// <summary>
        /// The high-tier multi draw needs at least 8 of the config 3401 item and otherwise only
        /// shows a tip. The request uses type 3 with SelectIndex 2.
        /// </summary>
        public void OnClickHighTen()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            Tab_ClientConfig HighOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig HighTwoConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (HighOneConfig == null || HighTwoConfig == null)
                return;

            int ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(HighTwoConfig.Param);
            if (ItemCount < 8)
            {
                MessageTipManager.ShowTips(139000);
            }
            else
            {
                CG_TimeLimitActivity_Ask systemMsg = new CG_TimeLimitActivity_Ask();
                systemMsg.TimeLimitActivityId = 26;
                systemMsg.ReqType = 3;
                systemMsg.SelectIndex = 2;
                NetworkSystem.Instance.SendMessage(systemMsg);
            }
        }
        /// <summary>
        /// The high-tier single draw needs 1 of the config 3401 item and sends type 3 with
        /// SelectIndex 1.
        /// </summary>
        public void OnClickHighOne()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            Tab_ClientConfig LowOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig LowTenConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (LowOneConfig == null || LowTenConfig == null)
                return;

            int ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowTenConfig.Param);
            if (ItemCount < 1)
            {
                MessageTipManager.ShowTips(139000);
            }
            else
            {
                CG_TimeLimitActivity_Ask systemMsg = new CG_TimeLimitActivity_Ask();
                systemMsg.TimeLimitActivityId = 26;
                systemMsg.ReqType = 3;
                systemMsg.SelectIndex = 1;
                NetworkSystem.Instance.SendMessage(systemMsg);
            }
        }

        /// <summary>
        /// Waits half a second before re-showing the effect. Because the callers hide it first, the
        /// effect restarts on each low-tier click.
        /// </summary>
        System.Collections.IEnumerator DelayPlayChangzhuEffect()
        {
            yield return new UnityEngine.WaitForSeconds(0.5f);
            m_changzhuEffect.SetActive(true);
        }

        /// <summary>
        /// A shortfall does not block the draw. The box offers to cover 1 item at config 3417's
        /// price, and OK sends the same request the sufficient case sends.
        /// </summary>
        public void OnClickLowOne()
        {
            m_changzhuEffect.SetActive(false);
            AddAndProcessCoroutine(DelayPlayChangzhuEffect());
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            Tab_ClientConfig ShopConfigOne = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);

            Tab_ClientConfig LowOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig LowTenConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (LowOneConfig == null || LowTenConfig == null || ShopConfigOne == null)
                return;

            int ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowOneConfig.Param);
            if (ItemCount < 1)
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(139011, ShopConfigOne.Param, 1), null,
                        new MessageBoxLogic.OnOKClickParam(OnClickConfigLowOne), null, null, null, NGUIText.Alignment.Left, -1, -1,
                        StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
            }
            else
            {
                OnClickConfigLowOne();
            }
        }
        /// <summary>
        /// Low-tier single draw request: type 2, SelectIndex 1. Also used as the OK callback, which
        /// is why it takes an ignored parameter.
        /// </summary>
        public void OnClickConfigLowOne(object param = null)
        {
            CG_TimeLimitActivity_Ask systemMsg = new CG_TimeLimitActivity_Ask();
            systemMsg.TimeLimitActivityId = 26;
            systemMsg.ReqType = 2;
            systemMsg.SelectIndex = 1;
            NetworkSystem.Instance.SendMessage(systemMsg);
        }
        /// <summary>
        /// Low-tier multi draw request: type 2, SelectIndex 2.
        /// </summary>
        public void OnClickConfigLowTen(object param = null)
        {
            CG_TimeLimitActivity_Ask systemMsg = new CG_TimeLimitActivity_Ask();
            systemMsg.TimeLimitActivityId = 26;
            systemMsg.ReqType = 2;
            systemMsg.SelectIndex = 2;
            NetworkSystem.Instance.SendMessage(systemMsg);
        }
        /// <summary>
        /// The offer covers only the missing items. With 5 items the shortfall is 8-5=3, so the box
        /// shows 3 times the config 3417 price and a count of 3.
        /// </summary>
        public void OnClickLowTen()
        {
            m_changzhuEffect.SetActive(false);
            AddAndProcessCoroutine(DelayPlayChangzhuEffect());
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            Tab_ClientConfig ShopConfigOne = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
            Tab_ClientConfig LowOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig LowTenConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (LowOneConfig == null || LowTenConfig == null || ShopConfigOne == null)
                return;

            int ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowOneConfig.Param);
            if (ItemCount < 8)
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(139011, ShopConfigOne.Param * (8 - ItemCount), 8 - ItemCount), null,
                        new MessageBoxLogic.OnOKClickParam(OnClickConfigLowTen), null, null, null, NGUIText.Alignment.Left, -1, -1,
                        StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
            }
            else
            {
                OnClickConfigLowTen();
            }
        }

        /// <summary>
        /// Copies every row of the award table into a new list, so callers can change the list
        /// without touching the table's own list.
        /// </summary>
        private List<Tab_SYHXianYuShengHuiAward> GetAwardList()
        {
            List<Tab_SYHXianYuShengHuiAward> tList = new List<Tab_SYHXianYuShengHuiAward>();
            List<Tab_SYHXianYuShengHuiAward> sList = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
            for (int i = 0; i < sList.Count; i++)
            {
                Tab_SYHXianYuShengHuiAward tTemp = sList[i];
                tList.Add(tTemp);
            }
            return tList;
        }
        //检测是否可以抽奖
        private void CheckItemRedPoint()
        {
            Tab_ClientConfig LowOneConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
            Tab_ClientConfig LowTenConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
            if (LowOneConfig == null || LowTenConfig == null)
                return;

            int LowOneBox = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowOneConfig.Param);
            int LowTenBox = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LowTenConfig.Param);

            if (LowOneBox >= 8)
            {
                m_LowRed.SetActive(true);
                m_LowRed2.SetActive(true); ;
            }
            else
            {
                m_LowRed.SetActive(false);
                m_LowRed2.SetActive(false);
            }

            if (LowTenBox >= 8)
            {
                m_HighRed.SetActive(true);
                m_HighRed2.SetActive(true); ;
            }
            else
            {
                m_HighRed.SetActive(false);
                m_HighRed2.SetActive(false);
            }
        }

        /// <summary>
        /// Closing is refused once while a multi draw is pending; that call reveals the results
        /// instead. The next call allows the close.
        /// </summary>
        public bool CanClosePanel()
        {
            if (bShow)//快速转出奖励
            {
                OnFinishTenRoll();
                return false;
            }
            return true;
        }
    }
}
