/*
 * Shows the tower trial victory screen from a GC_CopySceneEnd message. Init stores the reward
 * lists, works out the current floor and whether it is a final boss floor, and queues the
 * experience total. The next Update writes that total and starts the reward reveal coroutine.
 * After the last reward, CheckLastBossLevel either plays the clearance tween before the buttons or
 * shows the buttons directly. ShowBtns, the countdown text and CountDownEnd each apply the same
 * two tests, final floor and next-floor condition, to decide whether continuing is offered.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;
using Games.Item;
using System.Collections;


public class TowerNormalWinPanel:CopyEndBasePanel
{
    public UILabel m_itemValueLabel;//用于显示试炼塔重置时没有通过更高等级
    /// <summary>
    /// 特效容器
    /// </summary>
    public UIGrid m_effectGrid;

    public UIGrid m_grid;
    public GameObject m_prfbRewardTableItem;
    public UILabel m_returnBtnLabel;
    public UILabel m_continueBtnLabel;

    public UILabel m_jingHuaLabel;
    public GameObject m_exitBtn;
    public GameObject m_continueBtn;

    public GameObject m_tongGuanObj;
    public TweenScale m_tongGuanTweenScale;

    /// <summary>
    /// 特效容器
    /// </summary>
    public UIScrollView m_effectScrollView;
    public UIScrollView m_shenWenScrollView;
    public  GameObject m_NormalObj;
    
    public UILabel m_floorNameLabel;
    public GameObject emptyNode;
    public UILabel ExitLabel;
    #region
    private long m_jingHuaSum=0;
    private int m_jingHuaCouter=0;
    private bool m_bIsOnShowJingHuaCount=false;
    /// <summary>
    /// StartShowFuWenIcon indexes these by item quality 3, 4 and 5. The same names serve as the
    /// effect group names that ClosePanel removes.
    /// </summary>
    private string[] m_arrEffectName = new string[] { "BG_fuwen_zi_01", "BG_fuwen_cheng_01", "BG_fuwen_hong_01"};
    private List<int> m_rewardItemId;
    private List<int> m_rewardItemCount;
    private int m_nTowerId;
    private bool m_bIsLastBossLevel;
    private UILabel m_recommondLabel;
    #endregion
    /// <summary>
    /// Read once in Awake and passed to every reward's ChangeItem call.
    /// </summary>
    private int m_BitNum;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4201);
        SetAttributes();
        // This runs right after SetAttributes, so slots 0, 7 and 8 must be filled for Awake to
        // succeed. The label and both buttons start hidden until the reveal finishes.
        m_itemValueLabel.gameObject.SetActive(false);
        m_exitBtn.SetActive(false);
        m_continueBtn.SetActive(false);
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }


    /// <summary>
    /// The indices follow the prefab attribute list: 17 game objects and 2 labels. Most slots are
    /// null-checked, but slots 3, 7, 8, 9 and 13 are taken as they are.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList AL = GetAttrList();
        
        if (AL.m_lstGameObj[0] != null)
        {
            m_itemValueLabel = AL.m_lstGameObj[0].GetComponent<UILabel>();
        }

        if (AL.m_lstGameObj[1] != null)
        {
            m_effectGrid = AL.m_lstGameObj[1].GetComponent<UIGrid>();
        }

        if (AL.m_lstGameObj[2] != null)
        {
            m_grid = AL.m_lstGameObj[2].GetComponent<UIGrid>();
        }

        m_prfbRewardTableItem = AL.m_lstGameObj[3];

        if (AL.m_lstGameObj[4] != null)
        {
            m_returnBtnLabel = AL.m_lstGameObj[4].GetComponent<UILabel>();
        }
        if (AL.m_lstGameObj[5] != null)
        {
            m_continueBtnLabel = AL.m_lstGameObj[5].GetComponent<UILabel>();
        }
        if (AL.m_lstGameObj[6] != null)
        {
            m_jingHuaLabel=AL.m_lstGameObj[6].GetComponent<UILabel>();
        }

        m_exitBtn = AL.m_lstGameObj[7];
        m_continueBtn = AL.m_lstGameObj[8];

        m_tongGuanObj = AL.m_lstGameObj[9];
        if (AL.m_lstGameObj[10] != null)
        {
            m_tongGuanTweenScale = AL.m_lstGameObj[10].GetComponent<TweenScale>();
        }

        if (AL.m_lstGameObj[11] != null)
        {
            m_effectScrollView = AL.m_lstGameObj[11].GetComponent<UIScrollView>();
        }

        if (AL.m_lstGameObj[12] != null)
        {
            m_shenWenScrollView = AL.m_lstGameObj[12].GetComponent<UIScrollView>();
        }

        m_NormalObj = AL.m_lstGameObj[13];
        
        if (AL.m_lstGameObj[14] != null)
        {
            m_floorNameLabel = AL.m_lstGameObj[14].GetComponent<UILabel>();
        }


        // This node is the template for the per-reward effect holders that StartShowFuWenIcon adds
        // to the effect grid.
        emptyNode = UIManager.CreateEmptyNode(this.gameObject);

        if (AL.m_lstGameObj[15] != null)
        {
            // Slot 15 is the continue button and slot 16 is the return button.
            AL.m_lstGameObj[15].GetComponent<UIButton>().onClick.Add(new EventDelegate(ContinueChallengeBtnOnClick));
        }
        if (AL.m_lstGameObj[16] != null)
        {
            AL.m_lstGameObj[16].GetComponent<UIButton>().onClick.Add(new EventDelegate(ReturnBtnOnClick));
        }
        if (AL.m_lstLabel[0] != null)
        {
            m_recommondLabel = AL.m_lstLabel[0];
        }
        if (AL.m_lstLabel[1] != null)
        {
            ExitLabel = AL.m_lstLabel[1];
        }
    }

    /// <summary>
    /// 重写父类初始化
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="vObjMsg"></param>
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null)
        {
            return;
        }

        m_parent = parent;

        // The lists are kept by reference and read later by the reveal coroutine. The ID and count
        // lists are indexed together.
        m_rewardItemId = vMsg.RewardItemId;
        m_rewardItemCount = vMsg.RewardItemCount;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCheckUnLockFuWen();

        m_nTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
        // A floor whose ID modulo 100 equals 8 counts as the final boss floor; for example, 108
        // does and 107 does not.
        m_bIsLastBossLevel = m_nTowerId % 100 == 8;
        StartShowJingHuaCount(vMsg.Exp);

        if (!m_bIsLastBossLevel)
        {
            // Example: floor 107 looks up row 108. The label gets one color tag when combat value
            // meets the recommended power and another when it falls below. On a final floor the
            // label is left unchanged.
            int nNextFloorId = m_nTowerId + 1;
            Tab_CopySceneTower conditionFloor = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nNextFloorId);
            if (conditionFloor != null)
            {
                m_recommondLabel.text = StrDictionary.GetClientDictionaryString(2012201, new object[] { conditionFloor.RecommendPower });
                if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= conditionFloor.RecommendPower)
                {
                    UIManager.SetLabelColor(m_recommondLabel, "[5FFFB9FF]");
                }
                else
                {
                    UIManager.SetLabelColor(m_recommondLabel, "[ff5d6bFF]");
                }
            }
        }

        m_NormalObj.SetActive(true);

    }

    public override void Update()
    {
        // Because the flag is cleared here, the reveal coroutine starts only once per Init.
        if (m_bIsOnShowJingHuaCount)
        {
            m_jingHuaLabel.text = m_jingHuaSum.ToString();
            m_bIsOnShowJingHuaCount = false;
            StartCoroutineManager.inst.StartCoroutine(StartShowFuWenIcon());
        }
    }

    //精华计数器
    private void StartShowJingHuaCount(long nSum)
    {
        m_jingHuaSum = nSum;
        m_jingHuaCouter = 0;
        m_bIsOnShowJingHuaCount = true;

    }
    
    /// <summary>
    /// For each reward that has a Tab_CommonItem row, adds an item and an effect holder, plays the
    /// pop effect and a sound, then waits 0.2 seconds. Rewards with no row are skipped with no
    /// wait.
    /// </summary>
    private IEnumerator StartShowFuWenIcon()
    {
        GameObject ItemRoot = null;
        CItem temp = null;
        TowerRewardTableItem normalItem = null;
        if (m_rewardItemId.Count > 0)
        {
            m_itemValueLabel.gameObject.SetActive(false);
            m_grid.gameObject.SetActive(true);
            for (int i = 0; i < m_rewardItemId.Count; i++)
            {
                Tab_CommonItem vTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_rewardItemId[i]);
                if (vTab != null)
                {
                    if (m_grid != null)
                    {

                        ItemRoot = NGUITools.AddChild(m_grid.gameObject, m_prfbRewardTableItem, false);

                        GameObject effectRoot = NGUITools.AddChild(m_effectGrid.gameObject, emptyNode, false);

                        normalItem = CheckAndAddComp<TowerRewardTableItem>(ItemRoot);

                        temp = new CItem();
                        temp.ItemId = m_rewardItemId[i];
                        // m_rewardItemCount must have an entry at every index of m_rewardItemId.
                        temp.ItemCount = m_rewardItemCount[i];
                        normalItem.m_itemCtrl.ChangeItem(temp, m_BitNum);
                        normalItem.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                        //隐藏品质框
                        normalItem.m_itemCtrl.SetBackgroundNone();
                        // Integer division keeps the leading digits; for example, 160012345 /
                        // 10000000 = 16. Those items lose their quality icon and their button
                        // sprite name.
                        if (m_rewardItemId[i] / 10000000 == 16)
                        {
                            //隐藏配方锁
                            normalItem.m_itemCtrl.m_QualityIcon.gameObject.SetActive(false);

                            //隐藏配方底
                            if (normalItem.m_itemCtrl.m_Button.gameObject.GetComponent<UISprite>() != null)
                            {
                                normalItem.m_itemCtrl.m_Button.gameObject.GetComponent<UISprite>().spriteName = "";
                            }

                        }

                        m_grid.Reposition();
                        m_effectGrid.Reposition();

                        GameObject OnceEffectPoint = normalItem.transform.Find("OnceEffectPoint").gameObject;
                        GameObject NormalEffectPoint = normalItem.transform.Find("NormalEffectPoint").gameObject;
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_tip", OnceEffectPoint.gameObject, 0, "BG_UI_baoxiang_01", 5000);

                        GameManager.gameManager.SoundManager.PlaySoundEffect(21043);

                        //显示特效容器
                        string effectName = string.Empty;
                        // Qualities other than 3, 4 or 5 get no lasting effect.
                        if (vTab.Quality == 3)
                        {
                            effectName = m_arrEffectName[0];
                        }
                        else if (vTab.Quality == 4)
                        {
                            effectName = m_arrEffectName[1];
                        }
                        else if (vTab.Quality == 5)
                        {
                            effectName = m_arrEffectName[2];
                        }

                        if (!string.IsNullOrEmpty(effectName))
                        {
                            // These effects use their own name as the group name, so ClosePanel
                            // can remove them by that name.
                            EffectManager.Instance.CreateEffect("UIEffect/" + effectName, effectRoot.gameObject, 0, effectName, -1);
                        }

                        // The button flow starts from the last index only. If that entry has no
                        // table row, it starts from the skipped branch below instead.
                        if (i == m_rewardItemId.Count - 1)
                        {
                            CheckLastBossLevel();

                        }
                        yield return new WaitForSeconds(0.2f);
                    }
                }
                else if (i == m_rewardItemId.Count - 1)
                {
                    CheckLastBossLevel();
                }
            }
        }
        else
        {
            // With no rewards, placeholder text 12113 replaces the grid and the button flow starts
            // at once.
            m_itemValueLabel.gameObject.SetActive(true);

            m_itemValueLabel.text = StrDictionary.GetClientDictionaryString(12113);
            m_grid.gameObject.SetActive(false);
            CheckLastBossLevel();
        }
    }

    //检查是否是最终Boss层
    private void CheckLastBossLevel()
    {
        // Final boss floors play the clearance tween first, and ShowBtns then runs from the
        // tween's finish callback.
        if (m_bIsLastBossLevel)
        {
            StartCoroutineManager.inst.StartCoroutine(ShowTongGuan());
        }
        else
        {
            StartCoroutineManager.inst.StartCoroutine(ShowBtns());
        }
    }

    //播放通关动画
    IEnumerator ShowTongGuan()
    {
        // ResetToBeginning before PlayForward makes the tween start from its first frame each
        // time. The finish callback chains to ShowBtns.
        yield return new WaitForSeconds(0.1f);
        //播放通关动画
        m_tongGuanObj.SetActive(true);
        m_tongGuanTweenScale.ResetToBeginning();
        m_tongGuanTweenScale.SetOnFinished(TongGuanTweenFinish);
        m_tongGuanTweenScale.PlayForward();
    }

    void TongGuanTweenFinish()
    {
        StartCoroutineManager.inst.StartCoroutine(ShowBtns());
    }

    IEnumerator ShowBtns()
    {
        // Starts the countdown after a 0.3 second delay, then shows the exit button. On a final
        // floor or tower 101, both buttons are hidden again and the parent's mask click is
        // enabled.
        yield return new WaitForSeconds(0.3f);
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }

        this.m_exitBtn.SetActive(true);

        if (m_bIsLastBossLevel || m_nTowerId == 101)
        {
            if (m_parent != null)
            {
                m_parent.SetUIClickEffectCanShowMask();
            }

            this.m_exitBtn.SetActive(false);
            this.m_continueBtn.SetActive(false);
        }
        else
        {
            // Continue stays visible when the next floor has no table row. Otherwise
            // IsConditionLevel decides, and a failed check hides both buttons and enables the mask
            // click.
            m_continueBtn.SetActive(true);

            int nNextFloorId = m_nTowerId + 1;
            Tab_CopySceneTower conditionFloor = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nNextFloorId);
            if (conditionFloor != null)
            {
                if (IsConditionLevel(conditionFloor))
                {
                    m_continueBtn.SetActive(true);
                }
                else
                {
                    if (m_parent != null)
                    {
                        m_parent.SetUIClickEffectCanShowMask();
                    }
                    this.m_exitBtn.SetActive(false);
                    this.m_continueBtn.SetActive(false);
                }
            }
        }   
    }

    /// <summary>
    /// 返回按钮回掉函数
    /// </summary>
    public void ReturnBtnOnClick()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        ObjManager.Instance.MainPlayer.QuitCopyScene();
        ClosePanel();
    }

    /// <summary>
    /// 点击屏幕的回掉函数
    /// </summary>
    public override void MaskOnClck()
    {
        // Quits the scene without the click sound; ClosePanel then removes the effect groups.
        ObjManager.Instance.MainPlayer.QuitCopyScene();
        ClosePanel();
    }

    /// <summary>
    /// 继续挑战按钮回掉函数
    /// </summary>
    public void ContinueChallengeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        CG_RequestTower vMsg = new CG_RequestTower();
        // The request carries the fixed ID 999. Event_ResetExitState fires after the panel is
        // closed.
        vMsg.TowerId = 999;
        NetworkSystem.Instance.SendMessage(vMsg);
        ClosePanel();
        CEventManager.Instance.FireEvent(EEventType.Event_ResetExitState);
    }

    private void ClosePanel()
    {

        // Clears the pop effects and the three quality effect groups before the parent closes.
        EffectManager.Instance.RemoveByGroupName("BG_UI_baoxiang_01");
        for (int i = 0; i < m_arrEffectName.Length; i++)
        {
            EffectManager.Instance.RemoveByGroupName(m_arrEffectName[i]);
        }

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    public void ExitBtnOnCilck()
    {
        // Quits and closes the parent directly, without the effect group removal that ClosePanel
        // does.
        ObjManager.Instance.MainPlayer.QuitCopyScene();
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        StringBuilder sb = new StringBuilder();

        // Uses the same three cases as ShowBtns. A final floor or tower 101 counts down on
        // ExitLabel, a passed condition counts down on the continue label, and anything else
        // counts down on ExitLabel. When the next floor has no row, no label changes.
        if (m_bIsLastBossLevel || m_nTowerId == 101)
        {
            string str = StrDictionary.GetClientDictionaryString(50403, counter);
            UIManager.SetLabel(ExitLabel, str);
        }
        else
        {
            int nNextFloorId = m_nTowerId + 1;
            Tab_CopySceneTower conditionFloor = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nNextFloorId);
            if (conditionFloor != null)
            {
                 if (IsConditionLevel(conditionFloor))
                {
                    sb.Append(StrDictionary.GetClientDictionaryString(1667057)).Append("(").Append(counter).Append(")");
                    m_continueBtnLabel.text = sb.ToString();
                }
                else
                {
                    UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
                }
            }
        }

        sb = null;
    }

    public override void CountDownEnd()
    {
        // Mirrors the label choice. A final floor or tower 101 runs ReturnBtnOnClick, a passed
        // condition continues, and anything else returns. When the next floor has no row, neither
        // branch runs.
        if (m_bIsLastBossLevel || m_nTowerId == 101)
        {
            ReturnBtnOnClick();
        }
        else
        {
            int nNextFloorId = m_nTowerId + 1;
            Tab_CopySceneTower conditionFloor = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nNextFloorId);
            if (conditionFloor != null)
            {
                if (IsConditionLevel(conditionFloor))
                {
                    ContinueChallengeBtnOnClick();
                }
                else
                {
                    ReturnBtnOnClick();
                }
            }
        }
    }

    private bool IsConditionLevel(Tab_CopySceneTower config)
    {
        return Utils.IsTowerConditionLevel(config);
    }
}
