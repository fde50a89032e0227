/*
 * Drives an activity entry panel with two actions. The mop-up button checks scene, level and
 * function-open conditions before opening the mop-up UI. The enter button asks the server to move
 * the player into the copy scene. Attendance and bought extras come from two mission data values,
 * each packing a refresh marker (value / 100) and a count (value % 100). A marker that differs
 * from what TimeCheckHelp.CheckRefreshTime returns marks that count as belonging to an earlier
 * period. When no attempts remain, both buttons open the buy-count UI instead, and
 * UpdateAfterBuyCopySceneCount redraws the attended/total label when the bought-count event fires.
 */
using Games.LogicObj;
using System;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
public class XuLingXianZhenEnter : EnterModelPanelLogic
{
    private int m_CDTime;

    private bool m_bIsCD;

    private bool m_bIsEnougth;

    private bool m_bCanJoin;

    private bool m_IsCD;

    private int m_BitNum;

    private int nTimeId;

    private Tab_ActivityBase vActivityBase;

    private string m_LengQue;

    private void InitVariables()
    {
        m_CDTime = 0;
        m_bIsCD = false;
        m_bIsEnougth = false;
        m_bCanJoin = false;
        m_IsCD = false;
        m_BitNum = 0;
        nTimeId = -1;
        m_LengQue = StrDictionary.GetClientDictionaryString(1662068);
    }

    private void InitInspector()
    {
        InitAttr();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
    }

    /// <summary>
    /// Order is variables first, then InitAttr from the base class, then registration of the
    /// buy-count event.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {

    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
    }

    public override void Update()
    {

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
    }

    private void Dispose()
    {
        
    }

    public override void OnDestroy()
    {
        Dispose();
        // Removes the buy-count handler so it is not called after destruction.
        OnDisable();
    }

    public void OnShow()
    {

    }

    public void OnHide()
    {

    }

    /// <summary>
    /// vActivityBase is kept for Btn2OnClick's level lookup. Btn1 is hidden, and the first child
    /// label of Btn2 and Btn3 gets a dictionary string.
    /// </summary>
    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        vActivityBase = vData;
        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);
        m_Btn1.SetActive(false);
        m_Btn2.SetActive(true);
        m_Btn3.SetActive(true);
        m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010610);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010611);
    }

    /// <summary>
    /// Writes "attended/total" to m_CountLimit, where total is m_Data.Rounds plus the bought extras
    /// when the buy marker is current. For example, Rounds 2 with attend value 1203 and buy value
    /// 1201 against a current marker of 12 gives "3/3". A stale attend marker makes the text start
    /// with "0/".
    /// </summary>
    private void UpdateAfterBuyCopySceneCount()
    {
        int haveAttendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int haveBuyTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        // The result of CheckRefreshTime for the attend marker is the reference for both values.
        int time = TimeCheckHelp.CheckRefreshTime(haveAttendTimes / 100, ERefreshType.DailyAtFive);
        if (haveAttendTimes / 100 != time)
        {
            var temp = MyStrBuilder.Get();
            temp.Append("0/");
            if (haveBuyTimes / 100 != time)
            {
                temp.Append(m_Data.Rounds);
            }
            else
            {
                temp.Append(m_Data.Rounds + (haveBuyTimes % 100));
            }
            string str = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_CountLimit.text = str;
        }
        else
        {
            var temp = MyStrBuilder.Get();
            temp.Append(haveAttendTimes % 100);
            temp.Append("/");
            if (haveBuyTimes / 100 != time)
            {
                temp.Append(m_Data.Rounds);
            }
            else
            {
                temp.Append(m_Data.Rounds + (haveBuyTimes % 100));
            }
            string str = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_CountLimit.text = str;
        }
    }

    /// <summary>
    /// Checks run in this order: the running scene has a table row, the scene is neither type 2 nor
    /// scene 1801, the player's level is not below the mop-up table limit, and function-open bit
    /// 126 is set. The limit stays -1, and so always passes, when there is no activity or no table
    /// row. Each failure shows a tip and stops.
    /// </summary>
    public override void Btn2OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        base.Btn2OnClick();
        Tab_SceneClass tab_SceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tab_SceneClass == null)
        {
            return;
        }
        if (tab_SceneClass.Type == 2 || tab_SceneClass.SceneID == 1801)
        {
            MessageTipManager.ShowTips(24018, new object[0]);
            return;
        }

        var limitLevel = -1;
        if (this.vActivityBase != null)
        {
            var info = Garrevex.DataInstance<Tab_MopUpBase>.Instance.GetDataById(this.vActivityBase.MopUpID);
            if (info != null)
            {
                limitLevel = info.LimitLvl;
            }
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < limitLevel)
        {
            MessageTipManager.ShowTips(24042, new object[] { limitLevel });
            return;

        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 126))
        {
            MessageTipManager.ShowTips(24043, new object[0]);
            return;

        }
        int haveAttendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int haveBuyTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int time = TimeCheckHelp.CheckRefreshTime(haveAttendTimes / 100, ERefreshType.DailyAtFive);
        // Only a current attend marker can block the mop-up. With no purchases this period, Rounds
        // minus attended equal to 0 opens the buy UI, or shows tip 24052 when VIPLimitID is -1.
        // With purchases, Rounds plus bought minus attended equal to 0 opens the buy UI.
        if (haveAttendTimes / 100 == time)
        {
            if (haveBuyTimes / 100 != time)
            {
                if (m_Data.Rounds - (haveAttendTimes % 100) == 0)
                {
                    if (m_CopySceneData.VIPLimitID == -1)
                    {
                        MessageTipManager.ShowTips(24052, new object[] { });
                        return;
                    }
                    // The init event is raised inside the ShowUI callback rather than right after
                    // the ShowUI call.
                    UIManager.ShowUI(UIInfo.MopUpBuyNeedUI, (bool bSync, object[] vParams) =>
					{
						CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData, null);
					});
                    return;
                }
            }
            else
            {
                if (m_Data.Rounds + (haveBuyTimes % 100) - (haveAttendTimes % 100) == 0)
                {
                    UIManager.ShowUI(UIInfo.MopUpBuyNeedUI, (bool bSync, object[] vParams) =>
					{
						CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData, null);
					});
                    return;
                }
            }
        }
        // Otherwise opens the mop-up UI and passes the copy scene data, the activity data and 0
        // through its init event.
        UIManager.ShowUI(UIInfo.MopUpNeedUI, (bool bSync, object[] vParam) =>
		{
			CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, 0, null);
		});
    }

    /// <summary>
    /// Enter flow: the base check JugleGotoCopyScene, minimum level, CanEnterCopyScene, the same
    /// type 2 / scene 1801 block as Btn2, then the attempt check with Btn2's buy-UI branches.
    /// </summary>
    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        base.Btn3OnClick();
        if (!this.JugleGotoCopyScene())
        {
            return;
        }
        Tab_SceneClass tab_SceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tab_SceneClass == null)
        {
            return;
        }
	    if (m_CopySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
	    {
		    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
		    return;
	    }
        if (!tab_SceneClass.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (tab_SceneClass.Type == 2 || tab_SceneClass.SceneID == 1801)
        {
            MessageTipManager.ShowTips(24021, new object[0]);
            return;
        }
        bool flag = false;
        int haveAttendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int haveBuyTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int time = TimeCheckHelp.CheckRefreshTime(haveAttendTimes / 100, ERefreshType.DailyAtFive);
        // A stale attend marker counts as no attempts used, so entry is allowed straight away.
        if (haveAttendTimes / 100 != time)
        {
            flag = true;
        }
        else
        {
            if (haveBuyTimes / 100 != time)
            {
                if (m_Data.Rounds - (haveAttendTimes % 100) == 0)
                {
                    if (m_CopySceneData.VIPLimitID == -1)
                    {
                        MessageTipManager.ShowTips(24052, new object[] { });
                        return;
                    }
                    UIManager.ShowUI(UIInfo.MopUpBuyNeedUI, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData, null);
                    });
                    return;
                }
                flag = true;
            }
            else
            {
                if (m_Data.Rounds + (haveBuyTimes % 100) - (haveAttendTimes % 100) == 0)
                {
                    UIManager.ShowUI(UIInfo.MopUpBuyNeedUI, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData, null);
                    });
                    return;
                }
                flag = true;
            }
        }
        // Each branch that reaches this point without returning has set flag, so the request is
        // sent whenever execution gets here.
        if (flag)
        {
            CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
            cG_RequestGoToCopyScene.CopySceneId = m_CopySceneData.Id;
            NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
        }
        // Both UIs close only after the request, and the early returns above leave them open.
        UIManager.CloseUI(UIInfo.MissionCommonUI, true, false, null);
        UIManager.CloseUI(UIInfo.MopUpShowUI, true, false, null);

    }
}
