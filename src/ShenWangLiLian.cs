/*
 * Builds the ShenWangLiLian row list from the non-null entries of Tab_ShenWangLiLian, plus a
 * summary strip below it. InitPanel runs on each enable and on Event_UpdateShenWangLiLian. It
 * hides the existing rows, then makes three passes over the table so that claimable rows come
 * first, unfinished rows next and claimed rows last; each row is filled through
 * ShenWangLiLianTag.InitTag. The first pass also counts entries and claimed entries, which
 * InitDownInfo turns into a count label and one of three button states. The claim-all button sends
 * request type 2.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

internal class ShenWangLiLian : ComponentBase
{
    public UIScrollView m_ScrollView;
    public UIGrid m_Grid;
    public GameObject m_Tag;
    public UILabel m_DownLabel_1;
    public UILabel m_DownLabel_2;
    public UILabel m_DownLabel_3;
    public UILabel m_MiaoShuLabel;
    public GameObject m_DownCanOpen;
    public GameObject m_DownOpened;
    public GameObject m_DownNoOpen;

    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    /// <summary>
    /// Created once in Awake and passed to HideChildren and GetChild together with the grid on
    /// every rebuild.
    /// </summary>
    private GameObject itemRoot01;

    private UIItemCtrl     m_EquipCtrl;
    private int            nIndex;
    private int            nOpenNum;
    private int            nAllNum;
    /// <summary>
    /// Claimed count and total of non-null entries. InitPanel resets and recounts them, and
    /// InitDownInfo reads them.
    /// </summary>
    private int            nMark;
    private int            ALLTypeNum;

    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // InitAttr must run before the click binding, because it is what finds m_DownCanOpen.
        InitAttr();
        UIEventListener.Get(m_DownCanOpen).onClick = OnClickBtn;
        // Called directly so the list is built during Awake as well.
        OnEnable();
    }

    void InitAttr()
    {
        m_ScrollView    = transform.Find("TagList/ScrollView").GetComponent<UIScrollView>();
        m_Grid          = transform.Find("TagList/ScrollView/Table").GetComponent<UIGrid>();
        m_DownLabel_1   = transform.Find("DownItem/Label1").GetComponent<UILabel>();
        m_DownLabel_2   = transform.Find("DownItem/Label2").GetComponent<UILabel>();
        m_DownLabel_3   = transform.Find("DownItem/Label3").GetComponent<UILabel>();
        m_MiaoShuLabel  = transform.Find("DownItem/IconLabel").GetComponent<UILabel>();
        m_DownCanOpen   = transform.Find("DownItem/CanOpen").gameObject;
        m_DownOpened    = transform.Find("DownItem/Opened").gameObject;
        m_DownNoOpen    = transform.Find("DownItem/NoOpen").gameObject;


        m_Tag           = transform.Find("ShenWangLiLian").gameObject;

        m_EquipCtrl     = CheckAndAddComp<UIItemCtrl>(this.transform.Find("ShenWangLiLian/Item").gameObject);
        // Gives the row template the component that InitPanel later configures on each row.
        CheckAndAddComp<ShenWangLiLianTag>(m_Tag);
    }

    public override void OnEnable()
    {
        InitPanel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangLiLian, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangLiLian, InitPanel);
    }

    public void OnShow()
    {
        // Rebuilds only once the base class reports initialization, so an earlier call does
        // nothing.
        if (IsInited) InitPanel();
    }

    void InitDownInfo()
    {
        m_DownLabel_1.text = StrDictionary.GetClientDictionaryString(38050);
        m_DownLabel_2.text = "[ffb966FF]" + StrDictionary.GetClientDictionaryString(38051);

        m_DownOpened.SetActive(false);
        m_DownNoOpen.SetActive(false);
        m_DownCanOpen.SetActive(false);

        // All three state objects were hidden above, so exactly one is shown. Opened appears once
        // artifact 205 is active; otherwise NoOpen appears while claimed entries are fewer than
        // the total, and CanOpen appears when they are not. For example, 3 of 5 claimed shows
        // NoOpen with [3/5] in a different color, and 5 of 5 shows CanOpen. A table with no
        // entries gives [0/0] and CanOpen.
        if (GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(205))
        {
            m_DownOpened.SetActive(true);
            m_DownLabel_3.text = "[FFB96F][" + nMark.ToString() + "/" + ALLTypeNum.ToString() + "]";
        }
        else
        {
            if (nMark < ALLTypeNum)
            {
                m_DownNoOpen.SetActive(true);
                m_DownLabel_3.text = "[FF0A0A][" + nMark.ToString() + "/" + ALLTypeNum.ToString() + "]";
            }
            else
            {
                m_DownCanOpen.SetActive(true);
                m_DownLabel_3.text = "[FFB96F][" + nMark.ToString() + "/" + ALLTypeNum.ToString() + "]";
            }
        }

        m_MiaoShuLabel.text = StrDictionary.GetClientDictionaryString(38052);
    }

    bool GetShouHuStage()
    {
        CItem EquipedItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
        if (EquipedItem != null)
        {
            if (EquipedItem.ActiveTime - ServerTimeHelper.CurServerTime >= 7200000)
            {
                return true;
            }
        }

        var SheHuQiList = GameManager.gameManager.PlayerDataPool.BackPack.GetEquipedListByComponent(10);
        bool bGet = false;
        for (int i = 0; i < SheHuQiList.Count; ++i)
        {
            if (SheHuQiList[i] != null)
            {
                if (SheHuQiList[i].ActiveTime - ServerTimeHelper.CurServerTime >= 7200000)
                {
                    bGet = true;
                    break;
                }
            }
        }
        MyListPool<CItem>.Recycle(SheHuQiList);

        return bGet;
    }

    public void OnClickBtn(GameObject vObj)
    {
        //全部领取
        CG_OpenShenWangShiLian Msg = new CG_OpenShenWangShiLian();
        // Type 2 carries no Index, unlike the per-row request of type 1 sent by ShenWangLiLianTag.
        Msg.SendType = 2;
        NetworkSystem.Instance.SendMessage(Msg);
    }

    public void InitPanel()
    {
        // The counters restart at zero on each rebuild. Only the first pass updates them, so each
        // entry is counted once.
        ALLTypeNum = 0;
        nMark = 0;

        var     vDataTemp = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        // Rows from the previous rebuild are hidden first. Each pass then takes a row from
        // GetChild with m_Tag as the template and activates it.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        //可开启
        for (int i = 0; i < vDataTemp.Count; ++i)
        {
            Tab_ShenWangLiLian ShengWang = vDataTemp[i];
            if (ShengWang == null)
            {
                continue;
            }

            ++ALLTypeNum;

            // An entry counts as claimed when the bit at its ID is set in the stage mission data;
            // for example, ID 3 is claimed when bit 3 is set. Otherwise the artifact goal check
            // decides between claimable and unfinished.
            int iGetStage = 0;
            //0锁定，1已领取，2可领取，3未完成
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenWangLiLianStage), ShengWang.ID))
            {
                ++nMark;   
                iGetStage = 1;
            }
            else
            {
                iGetStage = ArtifactData.CheckArtifactConditionOK(ShengWang.GoalType, ShengWang.GoalNum) ? 2 : 3;
            }

            if (iGetStage == 2)
            {
                GameObject vTag = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
                vTag.SetActive(true);
                CheckAndAddComp<ShenWangLiLianTag>(vTag).InitTag(iGetStage, ShengWang.ID);
            }
        }

        //未开启
        vDataTemp = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        // Repeats the same classification but adds only unfinished entries, so they follow the
        // claimable rows in the grid.
        for (int i = 0; i < vDataTemp.Count; ++i)
        {
            Tab_ShenWangLiLian ShengWang = vDataTemp[i];
            if (ShengWang == null)
            {
                continue;
            }

            int iGetStage = 0;
            //0锁定，1已领取，2可领取，3未完成
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenWangLiLianStage), ShengWang.ID))
            {
                iGetStage = 1;
            }
            else
            {
                iGetStage = ArtifactData.CheckArtifactConditionOK(ShengWang.GoalType, ShengWang.GoalNum) ? 2 : 3;
            }

            if (iGetStage == 3)
            {
                GameObject vTag = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
                vTag.SetActive(true);
                CheckAndAddComp<ShenWangLiLianTag>(vTag).InitTag(iGetStage, ShengWang.ID);

            }
        }

        //已领取
        vDataTemp = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        // Third pass: claimed entries are appended last.
        for (int i = 0; i < vDataTemp.Count; ++i)
        {
            Tab_ShenWangLiLian ShengWang = vDataTemp[i];
            if (ShengWang == null)
            {
                continue;
            }

            int iGetStage = 0;
            //0锁定，1已领取，2可领取，3未完成
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenWangLiLianStage), ShengWang.ID))
            {
                iGetStage = 1;

                GameObject vTag = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
                vTag.SetActive(true);
                CheckAndAddComp<ShenWangLiLianTag>(vTag).InitTag(iGetStage, ShengWang.ID);
            }
        }


        // Scroll position and grid layout are reset only after all three passes have added their
        // rows. InitDownInfo then uses the final counts.
        m_ScrollView.ResetPosition();
        m_Grid.Reposition();

        InitDownInfo();
    }
}
