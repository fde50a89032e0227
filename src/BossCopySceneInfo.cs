/*
 * Drives the detail panel for one Tab_ShiLianBoss row. BossCopySceneItem opens it and, through the
 * ShowUI callback, fires Event_UpdateBossCopySceneInfo with the row ID. InitCopySceneInfo looks
 * that row up, and InitBossInfo fills the name, the boss model rendered into a texture, the reward
 * icons and the level tip, then stores the row in vBossInfo. The four buttons (auto match, team,
 * sweep, single) read vBossInfo, check level and team state, and then either send
 * CG_RequestGoToCopyScene or hand off to the team UI. Most exits fire Event_SetScrollViewEnable
 * with true so the list panel behind becomes usable again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;
using Games.FakeObject;
using Garrevex;
using ProtoBuf;

public class BossCopySceneInfo : ComponentBase
{
    UITexture m_TexFakeObj;

    UILabel m_levelTips;
    UILabel m_CopySceneName;
    UIScrollView m_CopySceneGiftScrollView;
    UIGrid m_CopySceneGiftGrid;
    private GameObject m_CopySceneGiftItemObj;
    GameObject itemRoot01;


    FakeObject m_BigIcon;

    private UILabel m_DropDic;
    private UILabel m_BossName;
    private UILabel m_CountLable2;

    Tab_ShiLianBoss vBossInfo;
    /// <summary>
    /// Same daily attempt cap as the list panel. Awake decodes and shows the count the same way.
    /// </summary>
    const int TotalCount = 3;
    UICommonTitle m_title;
    // 扫荡btn
    private GameObject m_SaoDangBtn;
    /// <summary>
    /// Binds by fixed AttributeList index. The buttons are wired in the order auto match, team,
    /// sweep, single, so listBtn must hold at least four entries. itemRoot01 is created here
    /// because InitBossInfo fetches reward items through it.
    /// </summary>
    void InitInspector()
    {
        AttributeList mAttList = transform.GetComponent<AttributeList>();
        List<GameObject> listObj = mAttList.m_lstGameObj;
        m_CopySceneGiftScrollView = listObj[0].GetComponent<UIScrollView>();
        m_CopySceneGiftGrid = listObj[1].GetComponent<UIGrid>();
        m_CopySceneGiftItemObj = listObj[2];
        m_title = CheckAndAddComp<UICommonTitle>(listObj[3]);
        m_title.Init(PattenID.PATTEN_BOSSCOPESCENIINFO, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_SaoDangBtn = listObj[4];

        List<UILabel> listLabel = mAttList.m_lstLabel;
        m_levelTips = listLabel[0];
        m_CopySceneName = listLabel[1];
        m_DropDic = listLabel[2];
        m_BossName = listLabel[3];
        m_CountLable2 = listLabel[4];

        List<UITexture> listTex = mAttList.m_lstTexture;
        m_TexFakeObj = listTex[0];

        // 实例化空
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        List<UIButton> listBtn = mAttList.m_lstUIButton;
        listBtn[0].onClick.Add(new EventDelegate(AutoBtnOnClick));
        listBtn[1].onClick.Add(new EventDelegate(TeamBtnOnClick));
        listBtn[2].onClick.Add(new EventDelegate(SaoDanngOnClick));
        listBtn[3].onClick.Add(new EventDelegate(SingleBtnOnClick));
    }

    public override void Awake()
    {
        InitInspector();
        // 默认不显示 
        m_SaoDangBtn.SetActive(false);
        // Same decoding as the list panel: value / 1000 is the stored refresh time and value %
        // 1000 the attempts used. The count holds only when CheckRefreshTime returns the stored
        // time unchanged, e.g. 123456001 gives 1 used.
        int nDropTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BossCopySceneDropTime) / 1000;
        int curTime = 0;
        if (TimeCheckHelp.CheckRefreshTime(nDropTime, ERefreshType.DailyAtFive) == nDropTime)
        {
            curTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BossCopySceneDropTime) % 1000;
        }
        else
        {
            curTime = 0;
        }
        int nTime = TotalCount - curTime;
        if (nTime < 0) nTime = 0;
        string style = "[34BA45]";
        if (nTime <= 0)
        {
            style = "[F93F4C]";
            m_SaoDangBtn.SetActive(false);
        }
        if (curTime > 3) curTime = 3;
        m_CountLable2.text = StrDictionary.GetClientDictionaryString_WithNameSex(97001, style + curTime.ToString(), TotalCount.ToString());

        // The UI texture takes the fake-object root camera's target texture, so whatever that
        // camera renders shows in this panel. The boss model in InitBossInfo is set up with
        // RENDER_MODE.RDTEX.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // Closing through the title bar runs CloseBtn, which re-enables the list panel's scroll
        // view and colliders.
        m_title.closeCallBack = CloseBtn;
        OnEnable();
    }

    public override void OnEnable()
    {
        // Receives the row ID fired by BossCopySceneItem.SendInfo. Awake also calls this method
        // directly once setup is done.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossCopySceneInfo, InitCopySceneInfo);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossCopySceneInfo, InitCopySceneInfo);
    }

    public override void OnDestroy()
    {
        // If InitBossInfo never ran, m_BigIcon is still null and nothing is hidden.
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(true);
        }
    }

    public void InitCopySceneInfo(int Index)
    {
        Tab_ShiLianBoss tabBossMessage = DataInstance<Tab_ShiLianBoss>.Instance.GetDataById(Index);
        // An ID with no table row is ignored, and the panel keeps its previous content and
        // vBossInfo.
        if (tabBossMessage == null)
            return ;
        InitBossInfo(tabBossMessage);
    }

    public void InitBossInfo(Tab_ShiLianBoss vTypeData)
    {
        // The FakeObject is created on the first call and reused on later ones.
        if (m_BigIcon == null)
            m_BigIcon = new FakeObject();

        //名称
        m_CopySceneName.text = vTypeData.TitalName;
        //立绘
        if (m_BigIcon.FakeObjectById != null && m_BigIcon.FakeObjectById.Id == vTypeData.FakeObjID)
        {
            m_BigIcon.ShowFakeObj();
        }
        else
        {
            m_BigIcon.initFakeObject(vTypeData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans
             , GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);        
        }
        //奖励
        NGUITools.HideChildren(m_CopySceneGiftGrid, itemRoot01);        
        // Entries of -1 are skipped, so {A, -1, B} yields two reward icons. The grid is
        // repositioned at the end of the method, after all icons are placed.
        for (int j = 0; j < vTypeData.ShowItemIDList.Count; j++)
        {
            if (vTypeData.ShowItemIDList[j] != -1)
            {
                GameObject ItemObj = NGUITools.GetChild(m_CopySceneGiftGrid.gameObject, itemRoot01, m_CopySceneGiftItemObj);
                //组件化
                UIItemCtrl newItemCrl = CheckAndAddComp<UIItemCtrl>(ItemObj);
                // Each icon gets a fresh CItem with only ItemId set.
                CItem newItem = new CItem();
                newItem.ItemId = vTypeData.ShowItemIDList[j];
                newItemCrl.ChangeItem(newItem,Utils.GetBitNumOfItemShowTypeList(ItemShowType.IST_NORMALSHOW));
                newItemCrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        //条件分析
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vTypeData.LevelLimit)
            m_levelTips.gameObject.SetActive(true);
        else
            m_levelTips.gameObject.SetActive(false);
        // Stored after the panel is filled. The team, single and auto handlers do nothing while
        // vBossInfo is null, so they stay inert until a row has been shown.
        vBossInfo = vTypeData;

        m_BossName.text = vTypeData.BossName;

        m_DropDic.text = StrDictionary.GetClientDictionaryString_WithNameSex(vTypeData.DropDescID);

        m_CopySceneGiftGrid.Reposition();

    }

    /// <summary>
    /// Team entry. Below LevelLimit it shows a tip and stops. A team leader sends the enter request
    /// for vBossInfo.ID; a member who isn't leader gets a tip, and the panel stays open. Without a
    /// team, an OK/Cancel box offers BuildTeam, and the panels close right away without waiting for
    /// the answer.
    /// </summary>
    public void TeamBtnOnClick()
    {
        if (vBossInfo != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(SoundEffectTable.CLICK_OK, 1f);

            int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            if (vBossInfo.LevelLimit > nLevel)
            {
                MessageTipManager.ShowTips(1671018);
                return;
            }

            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
                {
                    CG_RequestGoToCopyScene requestData = new CG_RequestGoToCopyScene();
                    requestData.CopySceneId = vBossInfo.ID;
                    NetworkSystem.Instance.SendMessage(requestData);
                }
                else
                {
                    MessageTipManager.ShowTips(1662069);

                    return;
                }

            }
            else
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24023), null, BuildTeam, (MessageBoxLogic.OnCancelClick)null);
            }
            // Reached by the leader and no-team paths: re-enables the list, then closes the tab UI
            // and this panel.
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetScrollViewEnable, true);
            UIManager.CloseUI(UIInfo.LocalCopySceneTabUI);
            UIManager.CloseUI(UIInfo.BossCopySceneInfo);
        }
    }


    string IntToChinese(int num)
    {
        // Holds a single dictionary string, so a num of 0 returns it and 1 or more returns an
        // empty string.
        string[] nums = new string[] { StrDictionary.GetClientDictionaryString(60000013) };
        string strRet = "";
        if (num < nums.Length)
            strRet = nums[num];
        return strRet;
    }

    public void SingleBtnOnClick()
    {
        if (vBossInfo != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(SoundEffectTable.CLICK_OK, 1f);

            // Solo entry checks run in order. First the level against LevelLimit. Then the
            // Tab_CopySceneLimit row with the same ID as the boss row; a missing row aborts with
            // no tip. Then ChangeJobLimit, where -1 means no limit: a limit of 2 with job level 1
            // shows a tip carrying 2.
            int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            if (vBossInfo.LevelLimit > nLevel)
            {
                MessageTipManager.ShowTips(1671018);
                return;
            }
            
            int nChangeJobLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
            string strChangeJobLevel = IntToChinese(nChangeJobLevel);
            Tab_CopySceneLimit tabCoptData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vBossInfo.ID);
            if (tabCoptData == null)
                return;
            if (tabCoptData.ChangeJobLimit != -1 && tabCoptData.ChangeJobLimit > nChangeJobLevel)
            {
                MessageTipManager.ShowTips(97054, tabCoptData.ChangeJobLimit);
                return;
            }
            // In a team, a two-choice box opens instead and the method returns without sending
            // anything.
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, LeaveTeamAndGoCopyScene, JumpTeamUI, vBossInfo.ID, null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(1662072), StrDictionary.GetClientDictionaryString(1662073), OnExit, null, null, -1);
                return;
            }

            // Not in a team: sends the request directly, re-enables the list, and closes the tab
            // UI and this panel.
            CG_RequestGoToCopyScene requestData = new CG_RequestGoToCopyScene();
            requestData.CopySceneId = vBossInfo.ID;
            NetworkSystem.Instance.SendMessage(requestData);
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetScrollViewEnable, true);
            UIManager.CloseUI(UIInfo.LocalCopySceneTabUI);
			UIManager.CloseUI(UIInfo.BossCopySceneInfo);
        }
    }

    public void BuildTeam()
    {
        // OK handler of the no-team box in TeamBtnOnClick. It asks the team manager to build a
        // team for the row's TeamPlatformId.
        GameManager.gameManager.TeamManager.RequestBuildTeam(vBossInfo.TeamPlatformId);
    }

    public void AutoBtnOnClick()
    {
        // Closes the tab, this panel and the list panel first, then routes by team state. No team
        // opens the team UI in auto-match for TeamPlatformId. A leader opens the target panel for
        // it. A member is asked whether to leave through LeaveTeam.
        if (vBossInfo == null)
            return;
        UIManager.CloseUI(UIInfo.LocalCopySceneTabUI);
        UIManager.CloseUI(UIInfo.BossCopySceneInfo);
        UIManager.CloseUI(UIInfo.BossCopyScene);
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
        {
            UIManager.ShowUI(UIInfo.TeamRootUI, TeamRootUILogic.AutoMatch, vBossInfo.TeamPlatformId);
        }
        else
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            {
                UIManager.ShowUI(UIInfo.TeamRootUI, MyTeamUILogic.ShowTargetPanel, vBossInfo.TeamPlatformId);
            }
            else
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24009), null, LeaveTeam, (MessageBoxLogic.OnCancelClick)null);
            }
        }
        // Fired on every path past the null check, including after the list panel was closed
        // above.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetScrollViewEnable, true);
    
    }

    public void LeaveTeam()
    {
        // The platform ID is set on the team manager before the quit request is sent for the main
        // player's GUID.
        GameManager.gameManager.TeamManager.SetTeamPlatformId(vBossInfo.TeamPlatformId);
        GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
    }

    /// <summary>
    /// 扫荡btn
    /// </summary>
    public void SaoDanngOnClick()
    {
        // Sweep runs four checks, each of which stops the method: not a PK scene or SB_WORLD, a
        // level floor from Tab_MopUpBase, a Tab_CopySceneLimit row for the boss, and the row's
        // PassIndex bit set in FunctionOpen. The click sound plays before any check.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundEffectTable.CLICK_OK, 1f);
        Tab_SceneClass tabData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tabData == null)
            return;
        if (tabData.Type == (int)EScene.EC_PK || tabData.SceneID == (int)SceneWorldID.SB_WORLD)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }

        // Without a Tab_MopUpBase row the floor stays -1, so any non-negative level passes. The
        // tip shows a dictionary prefix followed by the floor minus 350; LimitLvl 400 shows the
        // prefix and 50.
        int nLevel = -1;
        Tab_MopUpBase tabInfo = DataInstance<Tab_MopUpBase>.Instance.GetDataById((int)MopUpType.E_MT_CopySceneInfoDlg);
        if (tabInfo != null)
            nLevel = tabInfo.LimitLvl;
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nLevel)
        {
            MessageTipManager.ShowTips(24042, new object[] { StrDictionary.GetClientDictionaryString(1671017) + (nLevel - 350).ToString() });
            return;
        }
        Tab_CopySceneLimit m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vBossInfo.ID);

        if (m_CopySceneData == null)
            return;

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,m_CopySceneData.PassIndex))
        {
            MessageTipManager.ShowTips(24043);
            return;
        }

        int nSceneBaseActivityID = (int)Garrevex.EActivitysType.ECLASSIFY_SAODANGCS;

        Tab_ActivityBase m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nSceneBaseActivityID);
        // The init event is fired inside the ShowUI callback rather than right away. It carries
        // the limit row, the sweep activity row and 0.
        UIManager.ShowUI(UIInfo.MopUpNeedUI, (_, __)=>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit, Tab_ActivityBase, int>(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, 0);
        });
    }

    public void CloseBtn()
    {
        // Set as the title bar's close callback in Awake; it only re-enables the list panel.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetScrollViewEnable, true);
    }

    void LeaveTeamAndGoCopyScene(object param)
    {
        // First handler given to the box in SingleBtnOnClick. It forwards the box's parameter to
        // RequestQuitTeam, then closes the tab UI and this panel. No enter request is sent here.
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);
        UIManager.CloseUI(UIInfo.LocalCopySceneTabUI);
        UIManager.CloseUI(UIInfo.BossCopySceneInfo);
    }

    void JumpTeamUI(object param)
    {
        // Second handler of that box. It opens the team root UI, fires Event_UpdateTeamInfo from
        // the ShowUI callback, and closes only this panel, leaving the tab UI open.
        UIManager.ShowUI(UIInfo.TeamRootUI,(_, __)=>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        });
        UIManager.CloseUI(UIInfo.BossCopySceneInfo);
    }

    void OnExit()
    {

    }
}
