/*
 * Builds the boss copy scene list panel. On Awake it fills a scroll grid with one
 * BossCopySceneItem per Tab_ShiLianBoss row, scrolls so that the last row the player's level meets
 * is in view, and shows the attempts used today out of TotalCount. It then listens for three
 * events. Event_SetScrollViewEnable arrives with false when a card opens the detail panel, and
 * with true when BossCopySceneInfo closes it. The other two open the team UI. Layout and count are
 * computed only in Awake, not when the panel is enabled again.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;
using Games.FakeObject;
using Garrevex;
using ProtoBuf;

public class BossCopyScene : ComponentBase
{
    UIGrid m_CopySceneGrid;
    UIScrollView m_CopySceneScrollView;
    private GameObject m_CopySceneTypeObj;
    GameObject itemRoot01;
    //关闭按钮
    private GameObject m_CloseObj;
    //帮助
    private GameObject HelpBtn;
    /// <summary>
    /// Daily attempt cap, shown as the denominator of the count label. The display clamp on curTime
    /// uses the literal 3, which matches it.
    /// </summary>
    const int TotalCount = 3;
    private UILabel m_CountLabel;
    Tab_ShiLianBoss vBossInfo;

    private UICommonTitle m_ComTitle;

    /// <summary>
    /// Binds fields by fixed index into the prefab's AttributeList, so these indices must keep
    /// matching the slot order there, and a short list throws. The common title bar component is
    /// added if absent, then set up with this panel's pattern and three currency types.
    /// </summary>
    void InitInspector()
    {
        AttributeList mAttList = transform.GetComponent<AttributeList>();
        List<GameObject> listObj = mAttList.m_lstGameObj;
        m_CopySceneGrid = listObj[0].GetComponent<UIGrid>();
        m_CopySceneScrollView = listObj[1].GetComponent<UIScrollView>();
        m_CopySceneTypeObj = listObj[2];
        //关闭按钮实例化
        m_CloseObj = listObj[4];
        HelpBtn = listObj[7];
        m_ComTitle = CheckAndAddComp<UICommonTitle>(listObj[9]);
        m_ComTitle.Init(PattenID.PATTEN_BOSSCOPESCENE, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO,MONEYTYPE.MONEYTYPE_INVALID);


        List<UILabel> listLabel = mAttList.m_lstLabel;
        m_CountLabel = listLabel[0];

        List<UIButton> listBtn = mAttList.m_lstUIButton;
        
    }

    /// <summary>
    /// itemRoot01 must exist before InitCopySceneInfo runs, because that method hides and fetches
    /// grid children through it. OnEnable is called directly so the handlers are registered once
    /// setup is done.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitInspector();

        InitCopySceneInfo();
        InitRedPoint();

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetScrollViewEnable, SetScrollViewEnable);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
    }

    public override void OnDisable()
    {
        // Removes the same three handlers that OnEnable adds, with matching event types and
        // delegates.
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetScrollViewEnable, SetScrollViewEnable);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
    }

    public void InitRedPoint()
    {
    }

    public void SignTypeBtnOnClick(GameObject nObj)
    {

    }

    public void ShowTeamPlatform()
    {
        // Passes TeamRootUILogic.ShowPlatformUI as the ShowUI callback, unlike ShowTeamInfo, which
        // opens the same UI with no callback.
        UIManager.ShowUI(UIInfo.TeamRootUI, TeamRootUILogic.ShowPlatformUI);
    }
    public void ShowTeamInfo()
    {
        UIManager.ShowUI(UIInfo.TeamRootUI);
    }

    void InitCopySceneInfo()
    {
        // Hides the grid's current children first. Each loop pass then fetches one card object
        // from the template through NGUITools.GetChild.
        NGUITools.HideChildren(m_CopySceneGrid, itemRoot01);
        List<Tab_ShiLianBoss> copySceneList = GetCopySceneList();
        int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int actIndex = 0;
        for (int i = 0; i < copySceneList.Count; i++)
        {
            // actIndex ends as the index of the last row whose LevelLimit the player meets, or 0
            // if none. For example, limits {10,30,50,70} at level 55 give 2.
            if (nLevel >= copySceneList[i].LevelLimit)
                actIndex = i;
            //组件化
            GameObject CopySceneObj = NGUITools.GetChild(m_CopySceneGrid.gameObject, itemRoot01, m_CopySceneTypeObj);
            BossCopySceneItem nScript = CheckAndAddComp<BossCopySceneItem>(CopySceneObj);
            // The row's ID is passed as the item's index, so the Index a card later broadcasts is
            // a Tab_ShiLianBoss ID, which BossCopySceneInfo looks up with GetDataById.
            nScript.InitItem(copySceneList[i], copySceneList[i].ID);

        }
        // For actIndex 2 or more the panel is scrolled by hand: clipOffset and the panel's
        // localPosition shift by the same amount in opposite directions, which keeps NGUI's
        // clipped view consistent. For example, actIndex 3 gives clipOffset x 616 and
        // localPosition x -616, with y fixed at 19.
        if (actIndex >= 2)
        {
            m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset = new Vector2((actIndex - 1) * 308, 0);
            m_CopySceneScrollView.gameObject.transform.localPosition = new Vector3(-(actIndex - 1) *308, 19, 0);
            // Near the end of the list the shift is reduced: the last row takes off 530 more, the
            // second-to-last 222. For example, 5 rows with actIndex 4 give (4-1)*308 = 924, then
            // 924 - 530 = 394.
            if (actIndex == copySceneList.Count - 1)
            {
                m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset -= new Vector2(530, 0);
                m_CopySceneScrollView.gameObject.transform.localPosition += new Vector3(530, 0, 0);

            }
            else if (actIndex == copySceneList.Count - 2)
            {
                m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset -= new Vector2(222, 0);
                m_CopySceneScrollView.gameObject.transform.localPosition += new Vector3(222, 0, 0);

            }
        }
        else
        {
            // With actIndex 0 or 1 the grid is laid out again and the scroll view returns to its
            // start.
            m_CopySceneGrid.Reposition();
            m_CopySceneScrollView.ResetPosition();
        }

        // The mission value packs two numbers: value / 1000 is the stored refresh time and value %
        // 1000 the attempts used, so 123456002 gives time 123456 and 2 used. The count is kept
        // only when CheckRefreshTime returns that stored time unchanged for the daily-at-five
        // refresh; otherwise it reads as 0.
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
        // Remaining attempts, floored at 0. When none remain, the second style prefix is used. The
        // label itself shows curTime, clamped to 3, over TotalCount, not the remaining number.
        int nTime = TotalCount - curTime;
        if (nTime < 0 ) nTime = 0;
        string style = "[34BA45]";
        if (nTime <= 0) style = "[F93F4C]";
        if (curTime > 3) curTime = 3;
        m_CountLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(97001, style + curTime.ToString(), TotalCount.ToString());
    }

    /// <summary>
    /// Toggles the whole list's interactivity at once: the scroll view, the collider of each grid
    /// child, and the close and help buttons. Each grid child needs a Collider, or the GetComponent
    /// result is null and this throws.
    /// </summary>
    public void SetScrollViewEnable(bool bEnable)
    {
        m_CopySceneScrollView.enabled = bEnable;
        for (int i = 0; i < m_CopySceneGrid.GetChildList().Count; i++)
        {
            m_CopySceneGrid.GetChildList()[i].GetComponent<Collider>().enabled = bEnable;
        }
        m_CloseObj.GetComponent<Collider>().enabled = bEnable;
        HelpBtn.GetComponent<Collider>().enabled = bEnable;

    }
    private List<Tab_ShiLianBoss> GetCopySceneList()
    {
        // Returns a new list with the table's rows in table order, so callers hold their own list
        // rather than the table's ListData.
        List<Tab_ShiLianBoss> allCopySceneDatas = new List<Tab_ShiLianBoss>();
        List<Tab_ShiLianBoss> copySceneDatas = DataInstance<Tab_ShiLianBoss>.Instance.ListData;
        for (int i = 0; i< copySceneDatas.Count; i++)
        {
            Tab_ShiLianBoss data = copySceneDatas[i];
            allCopySceneDatas.Add(data);
        }
        return allCopySceneDatas;
    }
    
}
