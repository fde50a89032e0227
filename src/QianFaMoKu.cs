/*
 * Drives a boss activity panel with a boss model rendered to a texture, drop lists read from
 * tables, live boss stats from the server, and an effect that is on while an activity window is
 * open. Awake binds widgets (Init), fills the drop grids (InitPanel), sets up the model, then
 * calls OnEnable. OnEnable registers for the boss-info reply, sends the request and starts the
 * TimeTick coroutine. UpdateBossAttr writes each reply into the stat labels. The buttons open help
 * or the shop, show or hide the boss info panel, or request entry to world boss 1000 and close
 * this UI.
 */
using Garrevex;
using Games.GlobeDefine;
using System.Collections;
using Games.FakeObject;
using UnityEngine;
using Games.Item;

public class QianFaMoKu : ComponentBase
{
    private GameObject m_RankDrop;
    private GameObject m_DropPanel;
    private GameObject m_Bossattr;
    private GameObject m_BossInfoPanel;
    private GameObject m_Effect;
    private UILabel m_BossName;
    private UILabel m_BossLevel;

    private AttributeList m_attrlist;
    private Tab_ActivityBase m_Data;
    /// <summary>
    /// Read from the global player data pool on each access rather than cached.
    /// </summary>
    private WorldBossData BossData
    {
        get 
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    private QianFaMoKuData QianFaData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.QianFaMoKuData;
        }
    }
    private Games.FakeObject.FakeObject FakeObj;
    private UITexture FakeObjTexture;
    private Tab_WorldBoss m_BossData;
    private UILabel Tips;

    public override void Awake()
    {
        Init();
        InitPanel();
        UpdateBossModel();
        OnEnable();
    }

    public override void OnEnable()
    {
        
        // The handler is registered before the request is sent so UpdateBossAttr receives the
        // reply. OnDisable undoes the registration.
        CEventManager.Instance.RegisterEvent<GC_GetGongChengBossInfo_Ret>(EEventType.Event_UpdateQianFaBoss, UpdateBossAttr);
        NetworkSystem.Instance.SendMessage(new CG_GetGongChengBossInfo_Ask());
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        AddAndProcessCoroutine(TimeTick());
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_GetGongChengBossInfo_Ret>(EEventType.Event_UpdateQianFaBoss, UpdateBossAttr);
        RemoveCoroutine(TimeTick());
    }

    public override void OnDestroy()
    {
        m_RankDrop = null;
        m_DropPanel = null;
        m_Bossattr = null;
        m_BossInfoPanel = null;
        m_Effect = null;
        m_BossName = null;
        m_BossLevel = null;

        m_attrlist = null;
        m_Data = null;
        FakeObj = null;
        FakeObjTexture = null;
        m_BossData = null;
        Tips = null;
    }

    private void UpdateBossModel()
    {
        // The model comes from a fixed role-attribute row. If that row is missing, neither the
        // model nor the boss name is set.
        Tab_RoleBaseAttr m_bossModel = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(970037);
        if (m_bossModel == null)
        {
            return;
        }
        if (FakeObj == null)
        {
            FakeObj = new Games.FakeObject.FakeObject();
        }
        // The fake object is rebuilt only when it has no model yet or holds a different
        // CharModelID, so repeated calls reuse the loaded model.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != m_bossModel.CharModelID)
        {
            FakeObj.initFakeObject(m_bossModel.CharModelID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer
            , -1, -1, -1, -1, -1,
            -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
        m_BossName.text = m_bossModel.Name;
    }

    private void UpdateBossAttr(GC_GetGongChengBossInfo_Ret vMsg)
    {
        // Stat rows are found by position: children 0 to 4 of m_Bossattr hold hp, attack, defence,
        // hit and miss, and each has its value label as its first child.
        m_Bossattr.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = vMsg.Hp.ToString();
        m_Bossattr.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = vMsg.Attack.ToString();
        m_Bossattr.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = vMsg.Defence.ToString();
        m_Bossattr.transform.GetChild(3).GetChild(0).GetComponent<UILabel>().text = vMsg.Hit.ToString();
        m_Bossattr.transform.GetChild(4).GetChild(0).GetComponent<UILabel>().text = vMsg.Miss.ToString();
        m_BossLevel.text = "[i]" + "Lv." + vMsg.Level.ToString();
    }

    private void Init()
    {
        m_attrlist = GetAttrList();
        m_DropPanel = m_attrlist.m_lstGameObj[0];
        m_RankDrop = m_attrlist.m_lstGameObj[1];
        m_BossInfoPanel = m_attrlist.m_lstGameObj[2];
        m_Bossattr = m_attrlist.m_lstGameObj[3];
        m_Effect = m_attrlist.m_lstGameObj[4];
        m_BossName = m_attrlist.m_lstLabel[0];
        m_BossLevel = m_attrlist.m_lstLabel[1];
        Tips = m_attrlist.m_lstLabel[2];
        // Reads activity row 11 directly. InitPanel reads the same row again and keeps it in
        // m_Data.
        Tips.text = DataInstance<Tab_ActivityBase>.Instance.GetDataById(11).TimeDesc;
        FakeObjTexture = m_attrlist.m_lstTexture[0];
        // Displays the camera render target of the active scene's FakeObjRoot.
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        EventDelegate.Add(m_attrlist.m_lstUIButton[0].onClick, OnHelpBtnClick);
        EventDelegate.Add(m_attrlist.m_lstUIButton[1].onClick, OnEnterBtnClick);
        EventDelegate.Add(m_attrlist.m_lstUIButton[2].onClick, OnBossDataBtnClick);
        // Buttons 3 and 4 both hide the boss info panel.
        EventDelegate.Add(m_attrlist.m_lstUIButton[3].onClick, OnCloseBtnClick);
        EventDelegate.Add(m_attrlist.m_lstUIButton[4].onClick, OnCloseBtnClick);
        EventDelegate.Add(m_attrlist.m_lstUIButton[5].onClick, OnShopBtnClick);
    }

    private void InitPanel()
    {
        // If either table row is missing, the method returns and the drop grids stay unfilled.
        m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(11);
        if (m_Data == null)
        {
            return;
        }
        m_BossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(1000);
        if (m_BossData == null)
        {
            return;
        }
        // Fills exactly eight shown-item cells and three sure-drop cells. m_DropPanel needs at
        // least 8 children and m_RankDrop at least 3, and the two table lists need at least as
        // many entries.
        for (int i = 0; i < 8; i++)
        {
            UIItemCtrl vComp = this.CheckAndAddComp<UIItemCtrl>(m_DropPanel.transform.GetChild(i).gameObject);
            CItem vItem = new CItem();
            vItem.ItemId = m_BossData.ShowItemIDList[i];
            vComp.ChangeItem(vItem);
            vComp.m_ShowGetPath = false;
        }
        for (int i = 0; i < 3; i++)
        {
            UIItemCtrl vComp = this.CheckAndAddComp<UIItemCtrl>(m_RankDrop.transform.GetChild(i).gameObject);
            CItem vItem = new CItem();
            vItem.ItemId = m_BossData.SureDropItemIDList[i];
            vComp.ChangeItem(vItem);
            vComp.m_ShowGetPath = false;
        }
    }

    /// <summary>
    /// Loops without end, yielding once per frame, and sets m_Effect active exactly while
    /// ActivityTime returns true.
    /// </summary>
    private IEnumerator TimeTick()
    {
        while (true)
        {
            if (ActivityTime())
            {
                m_Effect.SetActive(true);
            }
            else
            {
                m_Effect.SetActive(false);
            }
            yield return 0;
        }
    }

    private bool ActivityTime()
    {
        bool result = false;
        // Checks five weekly slots and skips any slot whose OpenTimeList entry is -1. The result
        // is true when any other slot has both its begin and end trigger satisfied.
        for (int i = 0; i < 5; i++)
        {
            if(m_Data.OpenTimeList[i] != -1)
            {
                if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, m_Data.OpenTimeList[i]) && TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, m_Data.EndTimeList[i]))
                {
                    result = true;
                }
            }
        }
        
        return result;
    }

    private void OnShopBtnClick()
    {
        UIManager.ShowUI((int)EUIINDEX.Market, (bSync, vParm) => {
            // After the market UI has loaded, fires the tab-open event with the arguments 2 and
            // 101.
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_ExShopOpenTab,2,101,null);
        });
    }

    private void OnHelpBtnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(14312), StrDictionary.GetClientDictionaryString(14311), NGUIText.Alignment.Left, 0);
    }

    private void OnEnterBtnClick()
    {
        
        // Players below level 351 get a tip and stay on the panel. Everyone else requests world
        // boss 1000, and this UI closes.
        if(Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level < 351)
        {
            MessageTipManager.ShowTips((int)EFontTableIDDefine.FT_TestforDev, "");
            return;
        }
        
        BossData.RequestGotoWorldBoss(1000);
        UIManager.CloseUI((int)EUIINDEX.QianFaMoKuMain);
    }

    private void OnBossDataBtnClick()
    {
        m_BossInfoPanel.SetActive(true);
    }

    private void OnCloseBtnClick()
    {
        m_BossInfoPanel.SetActive(false);
    }
}
