using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 魂力分解 (UI 608), opened by the soul power window's decompose button: the bag's items that have a
/// SoulPowerDecompose row, each in an item slot and all selected at first (a click unselects or
/// selects one), the soul power money the selected ones give (the row's MoneyCost of its MoneyType,
/// times the stack), and the decompose button that sends their guids (CG_DecomposeSoulPower). The
/// server takes them out of the bag, whose change (Event_UpdateItem) fills the list again, and syncs
/// the soul power money, which redraws the soul power window (Event_SoulPowerDecomposeSuccess).
/// </summary>
public class SoulPowerDecomposeUI : ComponentBase
{
    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;

    private GameObject m_ItemPrefab;

    private GameObject itemRoot01;

    private UIButton m_DecomposeBtn;

    /// <summary>One label a soul power money, gold to soil (MONEYTYPE_SoulPowerGold + index).</summary>
    private UILabel[] m_MoneyLabels = new UILabel[5];

    private List<UIItemCtrl> m_SelectList = new List<UIItemCtrl>();

    private int bitNum;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);
        InitInspector();
        ShowDecomposePanel();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, ShowDecomposePanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, ShowDecomposePanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_SelectList.Clear();
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        // Prefab order: object 0 the scroll view, 1 its grid, 2 the item slot template; labels 0-4 the
        // five soul power moneys; buttons 0 decompose, 1 close.
        m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[2];
        for (int i = 0; i < m_MoneyLabels.Length; i++)
        {
            m_MoneyLabels[i] = attrList.m_lstLabel[i];
        }
        m_DecomposeBtn = attrList.m_lstUIButton[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    /// <summary>Lists the bag's decomposable items again, all selected.</summary>
    private void ShowDecomposePanel()
    {
        m_SelectList.Clear();
        NGUITools.HideChildren(m_Grid, itemRoot01);
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] == null || items[i].ItemCount <= 0 || DataInstance<Tab_SoulPowerDecompose>.Instance.GetDataById(items[i].ItemId) == null)
            {
                continue;
            }
            GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(child);
            itemCtrl.ChangeItem(items[i], bitNum);
            itemCtrl.SetButtonClick(OnSelectItem);
            itemCtrl.SetSelect(true);
            m_SelectList.Add(itemCtrl);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        UpdateSelectMoney();
    }

    private void UpdateSelectMoney()
    {
        m_DecomposeBtn.isEnabled = m_SelectList.Count != 0;
        long[] moneys = new long[m_MoneyLabels.Length];
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            Tab_SoulPowerDecompose tab = DataInstance<Tab_SoulPowerDecompose>.Instance.GetDataById(m_SelectList[i].Item.ItemId);
            if (tab == null)
            {
                continue;
            }
            int index = tab.MoneyType - (int)MONEYTYPE.MONEYTYPE_SoulPowerGold;
            if (index >= 0 && index < moneys.Length)
            {
                moneys[index] += (long)tab.MoneyCost * m_SelectList[i].Item.ItemCount;
            }
        }
        for (int i = 0; i < m_MoneyLabels.Length; i++)
        {
            UIManager.SetLabel(m_MoneyLabels[i], moneys[i].ToString());
        }
    }

    private void OnSelectItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
        itemCtrl.SetSelect(!itemCtrl.IsSelect);
        if (itemCtrl.IsSelect)
        {
            m_SelectList.Add(itemCtrl);
        }
        else
        {
            m_SelectList.Remove(itemCtrl);
        }
        UpdateSelectMoney();
    }

    private void OnDecomposeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_SelectList.Count == 0)
        {
            return;
        }
        CG_DecomposeSoulPower ask = new CG_DecomposeSoulPower();
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            ask.DecomposeIdList.Add(m_SelectList[i].Item.ItemGuid);
        }
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(608);
    }
}
