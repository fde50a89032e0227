/*
 * Shows a scrolling list of boss-invest reward rows, the player's two currency balances, and
 * either an activation button or an already-active marker. Awake binds widgets from the attribute
 * list and reads a client config value that picks which purchase description is shown and is
 * copied into the player data pool. It then calls Init, which hides the old rows, builds one
 * BOSSInvestTag per table row and refreshes the top bar. While the panel is enabled, Init also
 * runs again on each Event_UpdateBOSSInvestPanel. The bits of the EMD_BOSSInvestRecord mission
 * value set both the row order and each row's state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class BOSSInvestPanel : ComponentBase
{
    /// <summary>
    /// Awake overwrites all ten of these from the attribute list, so values set in the editor do
    /// not survive.
    /// </summary>
    public GameObject m_CanActiveBOSSInvest;
    public GameObject m_NoActiveBOSSInvest;
    public UILabel m_BindYuanBaoNum;
    public UILabel m_YuanBaoNum;
    public UIGrid m_Grid;
    public UIScrollView m_ScrollView;
    public GameObject m_BossInvestTag;
    public GameObject m_YuanBaoInvest;
    public GameObject m_YuanBaoBuyDesc;
    public GameObject m_RMBBuyDesc;

    public const int YuanBaoInvestOpen = 100;
    public const int YuanBaoInvestEnd = 100;

    /// <summary>
    /// Parent node passed with the grid to HideChildren and GetChild. Init needs it, so Awake
    /// creates it before calling Init.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// Stays -1 when config 3451 is missing. Any value at or below 0 selects the yuan bao
    /// description instead of the RMB one.
    /// </summary>
    private int m_rmbId = -1;

    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // The attribute list must hold at least ten entries in this exact order, or the indexing
        // throws.
        List<GameObject> attrList = GetAttrList().m_lstGameObj;
        m_CanActiveBOSSInvest = attrList[0];
        m_NoActiveBOSSInvest = attrList[1];
        m_BindYuanBaoNum = attrList[2].GetComponent<UILabel>();
        m_YuanBaoNum = attrList[3].GetComponent<UILabel>();
        m_Grid = attrList[4].GetComponent<UIGrid>();
        m_ScrollView = attrList[5].GetComponent<UIScrollView>();
        m_BossInvestTag = attrList[6];
        m_YuanBaoInvest = attrList[7];
        m_YuanBaoBuyDesc = attrList[8];
        m_RMBBuyDesc = attrList[9];

        // Transform.Find returns null when there is no "Bg" child, and then reading gameObject
        // throws.
        UIEventListener.Get(m_CanActiveBOSSInvest.transform.Find("Bg").gameObject).onClick = OnClickKaiTong;
        EffectManager.Instance.CreateEffect(6005, m_CanActiveBOSSInvest);

        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3451);
        if (config != null)
        {
            m_rmbId = config.Param;
        }
        // Published whether or not the config row was found, so -1 is a possible stored value.
        GameManager.gameManager.PlayerDataPool.BossInvertRMBId = m_rmbId;

        // For example, a param of 12 shows the RMB description, while 0 or the default -1 shows
        // the yuan bao one.
        if (m_rmbId > 0)
        {
            m_YuanBaoBuyDesc.SetActive(false);
            m_RMBBuyDesc.SetActive(true);
        }
        else
        {
            m_YuanBaoBuyDesc.SetActive(true);
            m_RMBBuyDesc.SetActive(false);
        }

        // Init runs before OnEnable, so the first build happens before the update event is
        // registered.
        Init();
        OnEnable();
        UIAnimationUtil.Animation_4(m_Grid, m_ScrollView, 0);
    }

    public override void OnEnable()
    {
        // Every enable triggers both red-point checks and registers Init. OnDisable removes that
        // registration.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBOSSInvestPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBOSSInvestPanel, Init);
    }

    public void Init()
    {
        // Hides the old rows into the pool before the rows are taken again, since Init runs again
        // on every update event.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        // Null table entries are dropped here, so later passes see only real rows.
        List<Tab_BossInvest> allData = DataInstance<Tab_BossInvest>.Instance.ListData;
        List<Tab_BossInvest> validData = new List<Tab_BossInvest>();
        for (int i = 0; i < allData.Count; i++)
        {
            Tab_BossInvest tab = allData[i];
            if (tab != null)
            {
                validData.Add(tab);
            }
        }

        if (validData.Count > 0)
        {
            // Two passes: first rows whose record bit is clear, then rows whose bit is set. With
            // record 2 and IDs 0, 1, 2, rows are taken in the order 0, 2, 1.
            for (int i = 0; i < validData.Count; i++)
            {
                Tab_BossInvest tab = validData[i];
                if (tab != null && GetBOSSInvest(tab.ID))
                {
                    GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_BossInvestTag);
                    CheckAndAddComp<BOSSInvestTag>(item, true, null).Init(tab);
                    m_Grid.Reposition();
                }
            }

            for (int i = 0; i < validData.Count; i++)
            {
                Tab_BossInvest tab = validData[i];
                if (tab != null && !GetBOSSInvest(tab.ID))
                {
                    GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_BossInvestTag);
                    CheckAndAddComp<BOSSInvestTag>(item, true, null).Init(tab);
                    m_Grid.Reposition();
                }
            }
        }

        // Runs even when no row was created. ResetPosition then scrolls the list back to its
        // start.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
        UpdateTopInfo();
    }

    /// <summary>
    /// Negative indexes are clamped to 0. The panel moves up by whole cells while its clip offset
    /// moves down by the same amount, so the visible window stays put.
    /// </summary>
    public void GoToList(int nIndex)
    {
        if (nIndex < 0)
        {
            nIndex = 0;
        }
        // For example, nIndex 3 with cellHeight 100 gives local y 300 and clip offset y -300.
        m_ScrollView.transform.localPosition = new Vector3(0f, nIndex * m_Grid.cellHeight, 0f);
        m_ScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f, -nIndex * m_Grid.cellHeight);
    }

    public void UpdateTopInfo()
    {
        m_BindYuanBaoNum.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBaoNum.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

        // Any value other than 1 shows the activation button, including 0 and unexpected values.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestType) != 1)
        {
            m_CanActiveBOSSInvest.SetActive(true);
            m_NoActiveBOSSInvest.SetActive(false);
            return;
        }
        m_CanActiveBOSSInvest.SetActive(false);
        m_NoActiveBOSSInvest.SetActive(true);
    }

    /// <summary>
    /// True when bit Index of the record is 0. With record 5 (binary 101), Index 1 gives true and
    /// Index 2 gives false. C# masks an int shift count to its low five bits, so Index 33 tests the
    /// same bit as 1.
    /// </summary>
    public bool GetBOSSInvest(int Index)
    {
        int record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestRecord);
        return (record & (1 << Index)) == 0;
    }

    public void OnClickKaiTong(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // The click only plays a sound and sends this message of type 9; no local state changes
        // here.
        CG_Level2PwdShow msg = new CG_Level2PwdShow();
        msg.type = 9;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnClickOk(object param)
    {
        // Reads the balance first, but returns silently if type row 1 is missing.
        int yuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        Tab_BossInvestType investType = DataInstance<Tab_BossInvestType>.Instance.GetDataById(1);
        if (investType == null)
        {
            return;
        }
        // For example, a balance of 500 against a cost of 980 opens UI 281 and sends nothing.
        if (yuanBao < investType.MoneyConsum)
        {
            UIManager.ShowUI(281);
            return;
        }
        CG_BOSSInvest_Ask ask = new CG_BOSSInvest_Ask();
        ask.AskType = 1;
        NetworkSystem.Instance.SendMessage(ask);
    }

    public void OnClickHelp(GameObject vObj)
    {
        // The dictionary text holds literal backslash-n pairs, which are turned into real line
        // breaks before display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(38203).Replace("\\n", "\n"),
            StrDictionary.GetClientDictionaryString(38202),
            NGUIText.Alignment.Left, 0);
    }
}
