using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "TeZhiBagUI" window (te zhi bag), opened by the te zhi page's bag button
/// (TeZhiUILogiccs.BagBtnOnClick): one row a trait of the bag (XingHunData.TeZhiBagList, the icon a
/// TeZhiItemCtrl); a click on a row shows the button column (TipsBtnListUILogic) that puts it on.
/// The list follows Event_UpdateTeZhiBag, which the wear and take-off answers fire.
/// AttributeList: objects 0 grid, 1 row prefab (a TeZhiItemCtrl), 2 button column; button 0 close.
/// </summary>
public class TeZhiBagUILogiccs : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private TipsBtnListUILogic m_BtnList;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        m_BtnList = CheckAndAddComp<TipsBtnListUILogic>(attrList.m_lstGameObj[2]);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateBag();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeZhiBag, UpdateBag);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeZhiBag, UpdateBag);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateBag()
    {
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        m_BtnList.gameObject.SetActive(false);
        List<WELTATROTeZhiItem> bag = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiBagList;
        for (int i = 0; i < bag.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            // The row is named after the trait's guid, which the click reads back.
            item.name = bag[i].Guid.ToString();
            CheckAndAddComp<TeZhiItemCtrl>(item).ChangeItem(bag[i].Id);
            UIEventListener.Get(item).onClick = OnItemClick;
        }
        m_Grid.Reposition();
    }

    private void OnItemClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        List<WELTATROTeZhiItem> bag = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiBagList;
        WELTATROTeZhiItem teZhi = bag.Find(t => t.Guid.ToString() == go.name);
        m_BtnList.gameObject.SetActive(true);
        m_BtnList.InitTeZhiBtn(teZhi, false);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.TeZhiBagUI);
    }
}
