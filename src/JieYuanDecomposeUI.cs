/*
 * Lets the player choose JieYuan items from the bag to break down, shows the money they would
 * yield, and asks the server to decompose them. Awake binds the scene references, restores the
 * quality ceiling from player preferences, registers for the decompose-success event and builds
 * the panel. InitDecomposePanel filters the bag through GetDecomposeItemList, fills a fixed grid
 * of slots, and records each slot's selection in m_SelectStateDic and the selected units in
 * m_SelectItemList; slot clicks toggle both and UpdateMoneyLabel recomputes the total from the
 * list. The decompose button only sends the request; when the success event arrives the panel is
 * rebuilt, plays feedback and closes itself two seconds later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using System.Collections;

/// <summary>
/// 仙匣分解
/// </summary>
public class JieYuanDecomposeUI : ComponentBase
{
    /// <summary>
    /// Read from the player's data pool on each access, so every rebuild uses the current bag and
    /// equipment.
    /// </summary>
    private JieYuanData JieYuanData
    {
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }
    private UILabel m_TipLabel;
    private UILabel m_MoneyLabel;
    private UILabel m_DecomposeMaskLabel;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_DecomposeMaskPanel;
    private GameObject m_ItemPrefab;
    private UIButton m_DecomposeBtn;
    private GameObject itemRoot01;
    private GameObject m_Arrow;
    private GameObject m_ArrowOpened;
    private GameObject m_DecomposeEffectPoint;
    /// <summary>
    /// Used both as the asset name after the effect folder prefix and as the name of the created
    /// effect.
    /// </summary>
    private string DECOMPOSE_EFFECT_NAME = "WS_UI_jieyuan_06_fenjie";
    /// <summary>
    /// 分解品质弹出窗口选中的品质
    /// </summary>
    private int MaskQuily = 2;
    //记录选中需要分解的装备状态
    private Dictionary<int, bool> m_SelectStateDic = new Dictionary<int, bool>();
    //记录选中需要被分解的装备ID
    private List<WELTATROJieYuanItemUnit> m_SelectItemList = new List<WELTATROJieYuanItemUnit>();
    private bool m_AutoDecomposeFlag = false;//是否自动分解装备

    /// <summary>
    /// Fixed slot count, 20 × 12 = 240; filled slots come first, the rest are shown empty, and
    /// decomposable items beyond this count get no slot.
    /// </summary>
    private const int BAGCOUNT = 20 * 12;

    

    /// <summary>
    /// Binds by position: labels 0 to 2 are the tip, money and mask labels; objects 0 to 3 are the
    /// scroll view, grid, quality picker and slot prefab, 4 to 7 the quality buttons, 8 and 9 the
    /// two arrow states and 10 the effect anchor; buttons 0 to 3 decompose, close, open the picker
    /// and close the picker.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> list_go = attrList.m_lstGameObj;
        List<UILabel> list_label = attrList.m_lstLabel;
        List<UIButton> list_btn = attrList.m_lstUIButton;

        m_TipLabel = list_label[0];
        m_MoneyLabel = list_label[1];
        m_DecomposeMaskLabel = list_label[2];

        m_ScrollView = list_go[0].GetComponent<UIScrollView>();
        m_Grid = list_go[1].GetComponent<UIGrid>();
        m_DecomposeMaskPanel = list_go[2];
        m_ItemPrefab = list_go[3];
        m_DecomposeBtn = list_btn[0];

        // Created only once, then passed to NGUITools.GetChild alongside the slot prefab each time
        // slots are made.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        list_btn[0].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        list_btn[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        list_btn[2].onClick.Add(new EventDelegate(OnShowDecomposeMaskPanelBtnClick));
        list_btn[3].onClick.Add(new EventDelegate(OnCloseDecomposeMaskPanelBtnClick));
        // The four quality buttons share one handler, which reads the chosen quality from the
        // clicked button's GameObject name.
        UIEventListener.Get(list_go[4]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(list_go[5]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(list_go[6]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(list_go[7]).onClick = OnDecomposeMaskBtnClick;

        m_Arrow = list_go[8];
        m_ArrowOpened = list_go[9];

        m_DecomposeEffectPoint = list_go[10];
    }

    public override void Awake()
    {
        InitInspector();

        // A stored ceiling below 2 is raised to 2 and written back, so MaskQuily, the highest
        // quality offered for decomposition, starts at 2 or above; the picker itself accepts only
        // 2 to 5.
        if (PlayerPreferenceData.JieYuanDecomposeMask < 2)
        {
            PlayerPreferenceData.JieYuanDecomposeMask = 2;
        }
        MaskQuily = PlayerPreferenceData.JieYuanDecomposeMask;

        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);

        m_TipLabel.text = StrDictionary.GetClientDictionaryString(25504);

        // OnEnable is called directly so the success listener is registered before the panel is
        // built; OnDestroy calls OnDisable to remove it again.
        OnEnable();

        Start();
    }

    

    private void Start()
    {

        InitDecomposePanel();

        UpdateMoneyLabel();
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JieYuanDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JieYuanDecomposeSuccess, OnDecomposeSuccess);
    }

    /// <summary>
    /// Clears references and both selection records, then unregisters the success listener.
    /// </summary>
    public override void OnDestroy()
    {
        m_TipLabel = null;
        m_MoneyLabel = null;
        m_DecomposeMaskLabel = null;
        m_ScrollView = null;
        m_Grid = null;
        m_DecomposeMaskPanel = null;
        m_ItemPrefab = null;
        m_DecomposeBtn = null;
        itemRoot01 = null;

        m_SelectStateDic.Clear();
        m_SelectItemList.Clear();

        OnDisable();
    }

    private void OnDecomposeSuccess()
    {
        // The bag has changed on the server, so the grid and selection are rebuilt from scratch
        // before the money label is recomputed.
        InitDecomposePanel();
        UpdateMoneyLabel();
        //播放音效
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SystemSoundId.JieYuanFenJie, 1f);
        //播放特效
        EffectManager.Instance.CreateEffect("WSUIeffect/" + DECOMPOSE_EFFECT_NAME, m_DecomposeEffectPoint, 0, DECOMPOSE_EFFECT_NAME, 2000);
        // The close waits two seconds in a coroutine while the effect plays, then goes through
        // OnCloseBtnClick, so its close sound plays too.
        AddAndProcessCoroutine(CloseUI());
    }

    private IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(2);
        OnCloseBtnClick();
    }

    /// <summary>
    /// 初始化分解面板
    /// </summary>
    private void InitDecomposePanel()
    {
        // Old slots are destroyed and both selection records cleared first; ResetDecomposeUnit
        // adds to m_SelectStateDic with Add, which throws on a repeated slot index, so the rebuild
        // depends on this clear.
        ComponentTools.DestroyChildrenComponents(m_Grid.transform, this);
        m_SelectStateDic.Clear();
        m_SelectItemList.Clear();

        List<WELTATROJieYuanItemUnit> tempBagList = GetDecomposeItemList();
        int bagCount = tempBagList.Count;

        for (int i = 0; i < BAGCOUNT; i++)
        {
            GameObject itemRoot = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            // The slot's name is its index; OnDecomposeItemClick parses it back to find the slot's
            // entry in m_SelectStateDic.
            itemRoot.name = i.ToString();

            if (i < bagCount)
            {
                JieYuanItemCtrl jieYuanItemCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(itemRoot);
                // When no item control can be attached, the slot gets no selection entry and no
                // click handler.
                if (jieYuanItemCtrl == null)
                {
                    continue;
                }

                WELTATROJieYuanItemUnit vUnit = tempBagList[i];
                // Units that CanDecomposeUnit rejects are shown but start unselected; the rest
                // start selected and count toward the money total at once.
                if (CanDecomposeUnit(vUnit) < 0)
                {
                    //默认不选中
                    ResetDecomposeUnit(i, itemRoot.transform, vUnit, false);
                }
                else
                {
                    //默认选中
                    ResetDecomposeUnit(i, itemRoot.transform, vUnit);
                }

                UIEventListener.Get(itemRoot).onClick = OnDecomposeItemClick;
            }
            else
            {
                //初始化
                JieYuanItemCtrl jieYuanItemCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(itemRoot);
                // Slots past the end of the list are cleared with a null item and get no click
                // handler here.
                if (jieYuanItemCtrl != null)
                {
                    jieYuanItemCtrl.ChangeItem(null);
                }
            }
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        // The mask label shows the current quality ceiling by its quality name through a formatted
        // dictionary string.
        UIManager.SetLabel(m_DecomposeMaskLabel, StrDictionary.GetClientDictionaryString(1663027, Utils.GetQualityName(MaskQuily)));
    }

    /// <summary>
    /// 初始化金钱
    /// </summary>
    private void UpdateMoneyLabel()
    {
        // The decompose button is enabled only while at least one unit is selected. The yield sums
        // each selected unit's Decompose value from its base row, skipping nulls, missing rows and
        // negative values, so units worth 50, 50 and -1 give +100. The label shows the money
        // string from SetMoneyCount followed, only when the sum is positive, by "+N" in a second
        // colour.
        m_DecomposeBtn.isEnabled = m_SelectItemList.Count != 0;

        int nDecomposeMoney = 0;
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            WELTATROJieYuanItemUnit unit = m_SelectItemList[i];
            if (unit == null)
            {
                continue;
            }

            Tab_JieYuanBase tabJieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (tabJieYuanBase == null)
            {
                continue;
            }

            int nDecompose = tabJieYuanBase.Decompose;
            if (nDecompose >= 0)
            {
                nDecomposeMoney += nDecompose;
            }
        }

        string resetBookMoneyNum = GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount();
        string addMoneyNum = nDecomposeMoney > 0 ? "+" + nDecomposeMoney.ToString() : "";
        UIManager.SetLabel(m_MoneyLabel, ChatTool.SetTextColor("[FBFFFF]", resetBookMoneyNum + ChatTool.SetTextColor("[34BA45]", addMoneyNum)));
    }

    /// <summary>
    /// 重置分解的Unit
    /// </summary>
    /// <param name="index"></param>
    /// <param name="trans"></param>
    /// <param name="vUnit"></param>
    /// <param name="bSelect"></param>
    private void ResetDecomposeUnit(int index, Transform trans, WELTATROJieYuanItemUnit vUnit, bool bSelect = true)
    {
        // Binds the unit into the slot's item control and records the slot index with Add, so each
        // index may be reset only once per rebuild; selected units are also appended to the list
        // that the request and the money total read.
        JieYuanItemCtrl jieYuanItemCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(trans.gameObject);
        if (jieYuanItemCtrl == null)
        {
            return;
        }

        jieYuanItemCtrl.ChangeItem(vUnit);
        jieYuanItemCtrl.SetSelect(bSelect);

        m_SelectStateDic.Add(index, bSelect);
        if (bSelect)
        {
            m_SelectItemList.Add(vUnit);
        }
    }

    /// <summary>
    /// 检测是否可以分解
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    private int CanDecomposeUnit(WELTATROJieYuanItemUnit vUnit)
    {
        // Returns -1 when the unit has no base row or its quality is above the current ceiling,
        // and 1 otherwise; units whose component is EEJYC_NULL return 1 before the quality test,
        // so they pass at any quality.
        Tab_JieYuanBase Tab_vEquip = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (Tab_vEquip == null)
        {
            return -1;
        }

        if ((EJieYuanComponent)Tab_vEquip.Component == EJieYuanComponent.EEJYC_NULL)
        {
            return 1;
        }

        if (Tab_vEquip.Quality > MaskQuily)
        {
            return -1;
        }

        return 1;
    }

    /// <summary>
    /// 获取可以分解的仙匣列表
    /// </summary>
    /// <returns></returns>
    private List<WELTATROJieYuanItemUnit> GetDecomposeItemList()
    {
        // Works on a sorted copy of the bag, so the result follows JieYuanData.CompareTo order and
        // the bag list itself is not reordered.
        List<WELTATROJieYuanItemUnit> sortedList = new List<WELTATROJieYuanItemUnit>();
        sortedList.AddRange(JieYuanData.BagList);
        sortedList.Sort(JieYuanData.CompareTo);

        //获取更高品质的仙匣列表
        //已经穿戴部位先存起来
        List<WELTATROJieYuanItemUnit> higherQualityItemList = new List<WELTATROJieYuanItemUnit>();
        // The first pass builds a protected list that is never offered. For each component from
        // HuChui up to but not including Pot: when that slot is equipped, one bag item per
        // distinct Id of the same component with a higher SuitId than the worn item is protected;
        // when it is empty, one bag item per distinct Id of that component is protected. With
        // SuitId 3 worn and two bag copies of an Id with SuitId 5, only the first copy in sorted
        // order is protected and the second can still be decomposed.
        for (int i = (int)EJieYuanComponent.JieYuanComponent_HuChui; i < (int)EJieYuanComponent.JieYuanComponent_Pot; ++i)
        {
            EJieYuanComponent component = (EJieYuanComponent)i;
            if (component <= EJieYuanComponent.EEJYC_NULL || component >= EJieYuanComponent.JieYuanComponent_Pot)
            {
                continue;
            }

            if (JieYuanData.CheckEquip(component))
            {
                WELTATROJieYuanItemUnit itemUnit = JieYuanData.GetJieYuanItemInEquipByComponent(component);
                if (itemUnit == null)
                {
                    continue;
                }

                Tab_JieYuanBase tabComponent =
                        DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
                if (tabComponent == null)
                {
                    continue;
                }
                int nType = tabComponent.Component;
                if (nType <= (int)EJieYuanComponent.EEJYC_NULL || nType >= (int)EJieYuanComponent.JieYuanComponent_Pot)
                {
                    continue;
                }

                List<int> idList = new List<int>();
                //获取背包中更高套装
                for (int j = 0; j < JieYuanData.BagList.Count; j++)
                {
                    // sortedList is a copy of BagList, so both have the same count and this index
                    // stays in range.
                    WELTATROJieYuanItemUnit temp = sortedList[j];
                    if (temp == null)
                    {
                        continue;
                    }
                    Tab_JieYuanBase quality = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(temp.Id);
                    if (quality == null)
                    {
                        continue;
                    }

                    if (quality.Component == nType && quality.SuitId > tabComponent.SuitId && !idList.Contains(temp.Id))
                    {
                        higherQualityItemList.Add(temp);
                        idList.Add(temp.Id);
                    }
                }
            }
            else
            {
                List<int> idList = new List<int>();
                for (int j = 0; j < JieYuanData.BagList.Count; j++)
                {
                    WELTATROJieYuanItemUnit temp = sortedList[j];
                    if (temp == null)
                    {
                        continue;
                    }

                    Tab_JieYuanBase tabComponent = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(temp.Id);
                    if (tabComponent == null)
                    {
                        continue;
                    }
                    if (tabComponent.Component == (int)component && !idList.Contains(temp.Id))
                    {
                        higherQualityItemList.Add(temp);
                        idList.Add(temp.Id);
                    }
                }
            }
        }

        //获取可以分解的仙匣列表
        List<WELTATROJieYuanItemUnit> unitList = new List<WELTATROJieYuanItemUnit>();
        for (int i = 0; i < sortedList.Count; i++)
        {
            WELTATROJieYuanItemUnit unit = sortedList[i];
            if (unit == null)
            {
                continue;
            }
            Tab_JieYuanBase tabComponent = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (tabComponent == null)
            {
                continue;
            }
            // Units with no slot component are always offered, before any quality test.
            if (tabComponent.Component == (int)EJieYuanComponent.EEJYC_NULL)
            {
                unitList.Add(unit);
                continue;
            }

            // Gold quality and above is never offered, whatever the ceiling.
            if (tabComponent.Quality >= (int)EJieYuanQuality.JieYuanQuality_Gold)
            {
                continue;
            }

            if (tabComponent.Quality > MaskQuily)
            {
                continue;
            }

            // Multi-quality units are held back when they belong to the HuChui component or their
            // suit id is above 561.
            if ((EJieYuanQuality)tabComponent.Quality == EJieYuanQuality.JieYuanQuality_Multi
               && (((EJieYuanComponent)tabComponent.Component) == EJieYuanComponent.JieYuanComponent_HuChui || tabComponent.SuitId > 561))
            {
                continue;
            }

            bool bContinue = false;
            // Units picked into the protected list by the first pass are skipped; other copies
            // sharing their Id are still offered.
            for (int j = 0; j < higherQualityItemList.Count; j++)
            {
                WELTATROJieYuanItemUnit higherQualityItem = higherQualityItemList[j];
                if (unit == higherQualityItem)
                {
                    bContinue = true;
                    break;
                }
            }
            if (bContinue)
            {
                continue;
            }

            unitList.Add(unit);
        }

        return unitList;
    }

    /// <summary>
    /// Sends the guids of every selected unit in one request; nothing changes locally until the
    /// success event calls OnDecomposeSuccess.
    /// </summary>
    public void OnDecomposeBtnClick()
    {
        //当没有选中任何仙匣时
        if(m_SelectItemList.Count == 0)
            return;

        //增加音效
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SystemSoundId.JieYuanQianghuaFenJie, 1f);

        List<long> tempList = new List<long>();
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            long tempGuid = m_SelectItemList[i].Guid;
            tempList.Add(tempGuid);
        }

        //发送请求
        CG_DecomposeJieYuan_Ask ask = new CG_DecomposeJieYuan_Ask();
        ask.List.AddRange(tempList);
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Also reached from the delayed close after a successful decompose.
    /// </summary>
    public void OnCloseBtnClick()
    {
        //播放音效
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SystemSoundId.JieYuanCloseUI, 1f);
        UIManager.CloseUI(UIInfo.JieYuanDecomposeUI);
    }

    /// <summary>
    /// Opens the quality picker; the two arrow objects swap to show the open state, and both picker
    /// handlers below swap them back.
    /// </summary>
    public void OnShowDecomposeMaskPanelBtnClick()
    {
        //播放音效
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SystemSoundId.JieYuanMaskBtn, 1f);
        m_DecomposeMaskPanel.SetActive(true);
        m_Arrow.SetActive(true);
        m_ArrowOpened.SetActive(false);
    }

    public void OnCloseDecomposeMaskPanelBtnClick()
    {
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);
    }

    /// <summary>
    /// Closes the picker first, then reads the quality from the clicked button's name; a name that
    /// is not a number, or a quality outside 2 to 5, leaves the ceiling unchanged. A valid choice
    /// is saved to preferences and the panel is rebuilt, which resets every manual selection to the
    /// defaults.
    /// </summary>
    public void OnDecomposeMaskBtnClick(GameObject go)
    {
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);

        int nQuality = 0;
        if (!int.TryParse(go.name, out nQuality))
        {
            return;
        }

        if (nQuality < 2 || nQuality > 5)
        {
            return;
        }

        MaskQuily = nQuality;
        PlayerPreferenceData.JieYuanDecomposeMask = MaskQuily;

        InitDecomposePanel();
        UpdateMoneyLabel();
    }

    /// <summary>
    /// Toggles the clicked slot: its name gives the index, and only indexes recorded in
    /// m_SelectStateDic, the filled slots, respond. The control's item is then added to or removed
    /// from m_SelectItemList to match the new state. The money label is refreshed on every click,
    /// even when nothing toggled.
    /// </summary>
    public void OnDecomposeItemClick(GameObject go)
    {
        int nIndex = -1;

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SystemSoundId.JieYuanItemBtn, 1f);

        if (int.TryParse(go.name, out nIndex) && m_SelectStateDic.ContainsKey(nIndex))
        {
            bool bLastSelect = m_SelectStateDic[nIndex];
            JieYuanItemCtrl jieYuanItemCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(go);
            if (jieYuanItemCtrl != null)
            {
                jieYuanItemCtrl.SetSelect(!bLastSelect);
                m_SelectStateDic[nIndex] = !bLastSelect;

                WELTATROJieYuanItemUnit jieYuanItem = jieYuanItemCtrl.GetJieYuanItem();

                if (m_SelectStateDic[nIndex])
                {
                    m_SelectItemList.Add(jieYuanItem);
                }
                else
                {
                    m_SelectItemList.Remove(jieYuanItem);
                }
            }
        }

        UpdateMoneyLabel();
    }
}
