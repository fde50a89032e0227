/*
 * Opens the batch count window through UIManager. Once the window has loaded, it finds the
 * window's PopBatchUsed logic and hands it the item, the confirm callback and the action type.
 * These three travel as ShowUI's extra parameters, so OnOpenUI reads them back by position. The
 * add, subtract and max buttons keep the count between 1 and MaxCount. The OK button closes the
 * window and then passes the item and count on, with bConfirmed false.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

/// <summary>
/// Batch count window (TipItemBatchUsed): the player picks how many of one bag item to use, sell,
/// delete, split or decompose, and the confirm button hands item and count to the action given
/// when the window was opened.
/// </summary>
public class PopBatchUsed : ComponentBase
{
    public enum BatchTipType
    {
        Use = 0,
        Sell = 1,
        Delete = 2,
        Split = 3,
        Decompose = 4,
    }

    public delegate void OnPopBatchBtnClick(CItem item, int nCount, bool bConfirmed);

    private const string WindowName = "TipItemBatchUsed";

    private CItem m_Item;
    private OnPopBatchBtnClick m_OnConfirm;
    private BatchTipType m_TipType;
    private int m_nCount = 1;

    private UILabel m_NameLabel;
    private UILabel m_CountLabel;

    /// <summary>
    /// Opens the window for vItem; the chosen count goes to delClick when the player confirms.
    /// </summary>
    public static void OpenPopBatchUsedUI(CItem vItem, OnPopBatchBtnClick delClick, BatchTipType eType)
    {
        // Without an item or a callback, the window is never opened.
        if (vItem == null || delClick == null)
        {
            return;
        }
        UIPathData pathData = UIPathData.GetUIPathData(WindowName);
        if (pathData == null)
        {
            LogModule.ErrorLog("no UI info row for " + WindowName);
            return;
        }
        UIManager.ShowUI(pathData.id, OnOpenUI, vItem, delClick, eType);
    }

    private static void OnOpenUI(bool bSuccess, object[] param)
    {
        // param holds the values given to ShowUI; with fewer than three, the item, callback and
        // type cannot all be read.
        if (!bSuccess || param == null || param.Length < 3)
        {
            return;
        }
        UIPathData pathData = UIPathData.GetUIPathData(WindowName);
        GameObject go = pathData != null ? UIManager.GetUIByUIInfo(pathData.id) : null;
        if (go == null)
        {
            return;
        }
        PopBatchUsed logic = ComponentFactory.Inst.GetComponent<PopBatchUsed>(go);
        if (logic != null)
        {
            // The item and callback are cast with as, so a value of another type arrives as null;
            // the type is unboxed directly.
            logic.SetData(param[0] as CItem, param[1] as OnPopBatchBtnClick, (BatchTipType)param[2]);
        }
    }

    public override void Awake()
    {
        m_NameLabel = FindLabel("Name");
        m_CountLabel = FindLabel("Count");
        SetClick("AddBtn", OnClickAdd);
        SetClick("SubBtn", OnClickSub);
        SetClick("MaxBtn", OnClickMax);
        SetClick("OkBtn", OnClickOk);
        SetClick("CloseBtn", OnClickClose);
    }

    public void SetData(CItem vItem, OnPopBatchBtnClick delClick, BatchTipType eType)
    {
        m_Item = vItem;
        m_OnConfirm = delClick;
        m_TipType = eType;
        // Each opening starts the count at 1, whatever was chosen the last time.
        m_nCount = 1;
        if (m_NameLabel != null && vItem != null && vItem.GetCommonItemTab != null)
        {
            m_NameLabel.text = vItem.GetCommonItemTab.Name;
        }
        UpdateCount();
    }

    /// <summary>
    /// For example, a stack of 5 allows 5 for use or sell but 4 for a split. A stack of 1 allows 1
    /// even for a split, and a missing or empty item also gives 1.
    /// </summary>
    private int MaxCount
    {
        get
        {
            if (m_Item == null || m_Item.ItemCount <= 0)
            {
                return 1;
            }
            // A split leaves at least one in the stack.
            return m_TipType == BatchTipType.Split && m_Item.ItemCount > 1 ? m_Item.ItemCount - 1 : m_Item.ItemCount;
        }
    }

    private void UpdateCount()
    {
        if (m_CountLabel != null)
        {
            m_CountLabel.text = m_nCount.ToString();
        }
    }

    private void OnClickAdd(GameObject go)
    {
        if (m_nCount < MaxCount)
        {
            m_nCount++;
            UpdateCount();
        }
    }

    private void OnClickSub(GameObject go)
    {
        // The count never goes below 1.
        if (m_nCount > 1)
        {
            m_nCount--;
            UpdateCount();
        }
    }

    private void OnClickMax(GameObject go)
    {
        m_nCount = MaxCount;
        UpdateCount();
    }

    private void OnClickOk(GameObject go)
    {
        // These are copied first because OnClickClose clears m_Item and m_OnConfirm; without the
        // copies the callback would never run.
        OnPopBatchBtnClick delClick = m_OnConfirm;
        CItem item = m_Item;
        int nCount = m_nCount;
        OnClickClose(go);
        if (delClick != null && item != null)
        {
            delClick(item, nCount, false);
        }
    }

    private void OnClickClose(GameObject go)
    {
        m_OnConfirm = null;
        m_Item = null;
        UIPathData pathData = UIPathData.GetUIPathData(WindowName);
        if (pathData != null)
        {
            UIManager.CloseUI(pathData.id);
        }
    }

    private UILabel FindLabel(string strPath)
    {
        Transform trans = transform.Find(strPath);
        return trans != null ? trans.GetComponent<UILabel>() : null;
    }

    /// <summary>
    /// A missing child leaves that button without a handler rather than failing.
    /// </summary>
    private void SetClick(string strPath, UIEventListener.VoidDelegate delClick)
    {
        Transform trans = transform.Find(strPath);
        if (trans != null)
        {
            UIEventListener.Get(trans.gameObject).onClick = delClick;
        }
    }
}
