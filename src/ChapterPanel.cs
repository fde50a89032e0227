using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Star map chapter page of the card panel: one ChapterTableItem per Tab_StarmapSection row with
/// name, lit progress, level lock and red dot. Selecting an unlocked chapter marks it and shows its
/// cards (CardListPanel); locked ones show the level tip.
/// </summary>
public class ChapterPanel : ComponentBase
{
    private GameObject m_chapterItemPref;
    private GameObject m_cardList;
    private UIGrid m_grid;

    private List<ChapterTableItem> m_itemList = new List<ChapterTableItem>();
    private ChapterTableItem m_selectItem = null;
    private CardGameData m_CardGameData = null;

    public override void Awake()
    {
        // Slots: 0 chapter item prefab, 1 grid, 2 the chosen chapter's card list.
        AttributeList attrList = GetAttrList();
        m_chapterItemPref = attrList.m_lstGameObj[0];
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_cardList = attrList.m_lstGameObj[2];
        m_CardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        InitChapterList();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdateChapterList);
        UpdateChapterList();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdateChapterList);
    }

    private void InitChapterList()
    {
        List<Tab_StarmapSection> sections = new List<Tab_StarmapSection>(DataInstance<Tab_StarmapSection>.Instance.ListData);
        sections.Sort((a, b) => a.SortID.CompareTo(b.SortID));

        for (int i = 0; i < sections.Count; i++)
        {
            GameObject go = NGUITools.AddChild(m_grid.gameObject, m_chapterItemPref, false);
            go.SetActive(true);
            go.name = sections[i].ID.ToString();
            ChapterTableItem item = CheckAndAddComp<ChapterTableItem>(go);
            item.Id = sections[i].ID;
            item.m_ss = sections[i];
            item.SetName(i, sections[i].Name);
            UIEventListener.Get(go).onClick = OnChapterClick;
            m_itemList.Add(item);
        }
        m_chapterItemPref.SetActive(false);
        m_grid.Reposition();
    }

    /// <summary>Progress, lock state and red dot of every chapter.</summary>
    private void UpdateChapterList()
    {
        if (m_CardGameData == null)
        {
            return;
        }
        int nLevel = GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr.Level;
        for (int i = 0; i < m_itemList.Count; i++)
        {
            ChapterTableItem item = m_itemList[i];
            item.SetProgress(m_CardGameData.GetLightenedStarPictureListCountByChapterId(item.Id),
                m_CardGameData.GetChapterCardCountByChapterId(item.Id));

            item.IsUnLock = nLevel >= item.m_ss.UnlockLevel;
            item.m_lockIcon.SetActive(!item.IsUnLock);
            if (item.IsUnLock)
            {
                item.SetNormal();
                item.m_levelLimit.gameObject.SetActive(false);
            }
            else
            {
                item.SetGray();
                item.SetLevelLimit(item.m_ss.UnlockLevel);
            }
            item.m_redPoint.SetActive(m_CardGameData.IsChapterHasCanLightenStarPictures(item.m_ss));
        }
    }

    private void OnChapterClick(GameObject go)
    {
        ChapterTableItem item = ComponentFactory.Inst.GetComponent<ChapterTableItem>(go);
        if (item == null)
        {
            return;
        }
        if (!item.IsUnLock)
        {
            MessageTipManager.ShowTips(item.m_ss.UnlockLevel + StrDictionary.GetClientDictionaryString(1667005));
            return;
        }
        // The chosen chapter is kept and its cards show in the card list.
        m_selectItem = item;
        CheckAndAddComp<CardListPanel>(m_cardList).Init(item.m_ss);
    }

    /// <summary>
    /// Selects the first unlocked chapter that has a star map to light; nothing happens when
    /// there is none.
    /// </summary>
    public void SelectCanLevelChapter()
    {
        UpdateChapterList();
        for (int i = 0; i < m_itemList.Count; i++)
        {
            ChapterTableItem item = m_itemList[i];
            if (item.IsUnLock && m_CardGameData.IsChapterHasCanLightenStarPictures(item.m_ss))
            {
                OnChapterClick(item.gameObject);
                return;
            }
        }
    }
}
