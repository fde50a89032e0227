/*
 * Lists the player's bag gift items as BagUseGiftItem rows in a scrolling grid and uses every
 * still-held item in the batch with one button. m_CacheList starts as the backpack's gift list and
 * follows the row checkboxes through the use-gift-tip event. The gift-list event carries a guid;
 * it hides the matching row and closes the window once no row is left visible. The listeners are
 * registered from Awake and removed in OnDisable and OnDestroy.
 */
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 背包中使用礼包Tip
/// </summary>
public class BagUseGiftItemTip : ComponentBase
{
    private UICommonTitle m_ComTitle;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemUnit;

    private List<CItem> m_CacheList;                // 激活的物品缓存列表

    private CItemContainer BackPack
    {
        get { return GameManager.gameManager.PlayerDataPool.BackPack; }
    }

    //------------------------------------------------------------------------------
    public override void Awake()
    {
        m_CacheList = new List<CItem>();            
        // The cache must be loaded before OnInitData, which builds one row per entry.
        m_CacheList = BackPack.GetBagGiftItemList();
        InitVariables();
        OnEnable();
        OnInitData();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<CItem, bool>(Games.GlobeDefine.EEventType.Event_UpdateUseGiftItemTip, UpdateCacheList);
        CEventManager.Instance.RegisterEvent<long>(Games.GlobeDefine.EEventType.Event_UpdateGiftItemList, OnDeleteItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<CItem, bool>(Games.GlobeDefine.EEventType.Event_UpdateUseGiftItemTip, UpdateCacheList);
        CEventManager.Instance.UnRegisterEvent<long>(Games.GlobeDefine.EEventType.Event_UpdateGiftItemList, OnDeleteItem);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    //---------------初始化-------------------------------------------
    private void InitVariables()
    {
        AttributeList attrs = GetAttrList();
        List<GameObject> objs = attrs.m_lstGameObj;
        m_ComTitle = CheckAndAddComp<UICommonTitle>(objs[0]);       // tips title
        m_ComTitle.Init((int)UIInfo.BagUseGiftItemTip, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_ScrollView = objs[1].GetComponent<UIScrollView>();
        m_Grid = objs[2].GetComponent<UIGrid>();
        m_ItemUnit = objs[3];
        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnUseBtnOnClick));        // 使用按钮
    }

    /// <summary>
    /// 初始数据
    /// </summary>
    private void OnInitData()
    {
        int j = 0;
        if (m_CacheList != null && m_CacheList.Count > 0)
        {
            for (int i = 0; i < m_CacheList.Count; i++)
            {
                // Rows are reused by index and named by guid so that OnDeleteItem can look them up
                // with Find; j counts the rows filled and is handed to SetChildActiveFalse.
                GameObject go = UITool.GetOrCreateGo(j, m_Grid.transform, m_ItemUnit);
                go.name = m_CacheList[i].ItemGuid.ToString();
                BagUseGiftItem item = CheckAndAddComp<BagUseGiftItem>(go);
                item.OnInitData(m_CacheList[i]);

                j++;
            }
        }
        UITool.SetChildActiveFalse(j, m_Grid.transform);

        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// 更新缓存列表
    /// </summary>
    private void UpdateCacheList(CItem vCItem, bool isOption)
    {
        // The Contains checks keep each item in the list at most once. Checking an item twice adds
        // nothing, unchecking an absent item does nothing, and a re-checked item goes to the end
        // of the list.
        if (isOption)
        {
            if (!m_CacheList.Contains(vCItem))
            {
                m_CacheList.Add(vCItem);
            }
        }
        else
        {
            if (m_CacheList.Contains(vCItem))
            {
                m_CacheList.Remove(vCItem);
            }
        }
    }

    /// <summary>
    /// 物品删除
    /// </summary>
    /// <param name="guid"></param>
    private void OnDeleteItem(long guid)
    {
        // Only hides the row; the item stays in m_CacheList, and the use button skips it by
        // checking the backpack by guid.
        Transform trans = m_Grid.transform.Find(guid.ToString());
        if (trans != null && trans.gameObject.activeSelf)
        {
            trans.gameObject.SetActive(false);
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        // The close check depends on the row above having already been made inactive.
        OnCloseBtnClick();
    }

    // 使用
    private void OnUseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        for (int i = 0; i < m_CacheList.Count; i++)
        {
            // Items no longer found in the backpack by guid are skipped, so entries for used or
            // removed items cause no use call.
            if (BackPack.GetItemByGuid(m_CacheList[i].ItemGuid) != null)
            {
                Singleton<ObjManager>.Instance.MainPlayer.UseItem(m_CacheList[i], m_CacheList[i].ItemCount, false);
            }
        }
    }

    /// <summary>
    /// 判断是否显示关闭按钮tips
    /// </summary>
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        bool isCloseBtn = false;
        // Looks for any active grid row. With three rows of which two are hidden, the window stays
        // open; it closes only once all rows are hidden. The sound plays even when nothing closes.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            Transform child = m_Grid.transform.GetChild(i);
            if (child == null) continue;
            if (child.gameObject.activeSelf)
            {
                isCloseBtn = true;
                break;
            }
        }
        if (!isCloseBtn)
        {
            UIManager.CloseUI((int)UIInfo.BagUseGiftItemTip);
        }
    }
}
