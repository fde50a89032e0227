/*
 * Popup listing ShengLing level-up rewards. It fills a fixed set of grid children from a list of
 * Tab_ShengLingLevelUp ids delivered by Event_InitShengLingSpecial. It registers for that event in
 * OnEnable, which Awake also calls, and unregisters in OnDisable.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TipShengLingSpecialItem : ComponentBase
{
    UIScrollView m_SkillScrollView;
    UIGrid m_SkillGrid;
    private int m_BitNum;

    private void InitInspector()
    {
        // Value passed to every UIItemCtrl.ChangeItem call below.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.ESpecialShengLingLevelUp);
        
        AttributeList so = this.transform.GetComponent<AttributeList>();
        List<GameObject> lst = so.m_lstGameObj;
        m_SkillScrollView = lst[0].GetComponent<UIScrollView>();
        m_SkillGrid = lst[1].GetComponent<UIGrid>();

        so.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_InitShengLingSpecial, InitShengLingSpecial);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_InitShengLingSpecial, InitShengLingSpecial);
    }

    /// <summary>
    /// Entries of -1 are dropped first, and the remaining ids fill grid children in order. Spare
    /// children are hidden and surplus ids are ignored. A child whose id has no table row stays
    /// active and keeps whatever it showed before.
    /// </summary>
    public void InitShengLingSpecial(List<int> vList)
    {
        List<int> vSkillList = GetSkillList(vList);

        for (int i = 0; i < m_SkillGrid.transform.childCount; ++i)
        {
            Transform item = m_SkillGrid.GetChild(i);
            if (i < vSkillList.Count)
            {
                item.gameObject.SetActive(true);
                var vData = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(vSkillList[i]);
                if (vData != null)
                {
                    Games.Item.CItem item1 = new Games.Item.CItem();
                    item1.ItemId = vData.ItemId;
                    item1.ItemCount = vData.ItemCount;
                    item1.ItemShowGetPath = false;

                    UIItemCtrl itemUI = CheckAndAddComp<UIItemCtrl>(item.Find("SquareItemBig").gameObject, true);
                    itemUI.ChangeItem(item1, m_BitNum);
                    itemUI.SetBtnOnClickNoneBtn();

                    // The level is the last three decimal digits of the row id; for example, Id
                    // 12005 gives 5.
                    int nLevel = vData.Id % 1000;
                    item.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662365) + nLevel.ToString() + StrDictionary.GetClientDictionaryString(1662366);
                }
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }

        // Repositions after children are toggled, then resets the scroll view so the list is shown
        // from its start.
        m_SkillGrid.Reposition();
        m_SkillScrollView.ResetPosition();
    }

    private List<int> GetSkillList(List<int> vList)
    {
        List<int> vRetValue = new List<int>();
        for (int i = 0; i < vList.Count; ++i)
        {
            if (vList[i] != -1)
            {
                vRetValue.Add(vList[i]);
            }
        }

        return vRetValue;
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(416);
    }
}
