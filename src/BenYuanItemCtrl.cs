/*
 * Shows one origin item in a cell (icon, quality frame, level label and selection frame) and binds
 * the cell's UIButton to one of several click handlers. Widgets come from the AttributeList in
 * Awake; Refresh reads them again while the icon is still null, so a ChangeItem that runs before
 * Awake still finds them. ChangeItem sets the table row and the unit, redraws and clears the
 * selection. The click handlers go through SelectThis, which keeps a single selected control
 * across all cells through PlayerDataPool.BenYuanItemCtrl and TipBenYuanItem. ShowTips then opens
 * the item tip or the equip tip beside the cell.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// 【本源】作为按钮的控件
/// 本源图标、品质框、强化等级、选中框；点击弹出本源提示（部位为 0 的本源用道具提示，其余用装备提示）
/// </summary>
public class BenYuanItemCtrl : ComponentBase
{
    /// <summary>
    /// 本源装备提示 TipBenYuanEquip 的面板 id
    /// </summary>
    private const int TIP_BENYUAN_EQUIP_UI = 368;
    /// <summary>
    /// 本源道具提示 TipBenYuanItem 的面板 id
    /// </summary>
    private const int TIP_BENYUAN_ITEM_UI = 372;

    public UIAtlas m_Atlas;
    public UISprite m_Icon;
    public UISprite m_Quality;
    public UILabel m_LevelLabel;
    public GameObject m_Select;

    private Tab_BenYuanItemBase m_BenYuanData;      //  基础表数据
    /// <summary>
    /// Null for an empty cell; after ChangeItem(int) it is a unit that holds only the id and a Guid
    /// of -1.
    /// </summary>
    private WELTATROBenYuanItemUnit m_BenYuanItem;  //  背包里的数据
    private bool m_IsSelect;
    private bool m_bIsShowBtn;                      //  提示里是否显示操作按钮
    private bool m_bIsGetPath = true;               //  提示里是否显示获取途径

    /// <summary>
    /// 基础表数据，空格子时为 null
    /// </summary>
    public Tab_BenYuanItemBase ItemData
    {
        get { return m_BenYuanData; }
    }

    public override void Awake()
    {
        base.Awake();
        InitAttribute();
    }

    /// <summary>
    /// AttributeList 按位置：0 图集，1 图标，2 品质框，3 等级，4 选中框。空项保留 inspector 里的值。
    /// </summary>
    private void InitAttribute()
    {
        AttributeList attrList = GetAttrList();
        if (attrList == null)
        {
            return;
        }
        // Each slot is checked against the count: a list of three entries sets the atlas, icon and
        // quality and leaves the level label and select frame as they were.
        List<GameObject> list = attrList.m_lstGameObj;
        if (list.Count > 0 && list[0] != null)
        {
            m_Atlas = list[0].GetComponent<UIAtlas>();
        }
        if (list.Count > 1 && list[1] != null)
        {
            m_Icon = list[1].GetComponent<UISprite>();
        }
        if (list.Count > 2 && list[2] != null)
        {
            m_Quality = list[2].GetComponent<UISprite>();
        }
        if (list.Count > 3 && list[3] != null)
        {
            m_LevelLabel = list[3].GetComponent<UILabel>();
        }
        if (list.Count > 4 && list[4] != null)
        {
            m_Select = list[4];
        }
    }

    /// <summary>
    /// 按表 id 显示（不在背包里的本源，Guid 为 -1），点击弹出不带按钮的提示
    /// </summary>
    public void ChangeItem(int nItemId)
    {
        m_BenYuanData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
        if (m_BenYuanData == null)
        {
            return;
        }
        // A fresh unit with only Id and Guid set, so the tip and UpdateLevel read the rest from
        // the type's defaults.
        m_BenYuanItem = new WELTATROBenYuanItemUnit();
        m_BenYuanItem.Id = nItemId;
        m_BenYuanItem.Guid = -1;
        m_bIsShowBtn = false;
        Refresh();
        // Binding after Refresh means a table-only item always clicks into a tip without buttons,
        // even if a SetButton method was called earlier.
        SetButtonNoneBtnOnClick();
    }

    /// <summary>
    /// 显示背包里的本源；null 清空格子。表里没有的 id 保持原来的显示。
    /// </summary>
    public void ChangeItem(WELTATROBenYuanItemUnit vItem)
    {
        if (vItem != null)
        {
            Tab_BenYuanItemBase data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vItem.Id);
            if (data == null)
            {
                // Returning before any field changes keeps the previous item's click handler as
                // well as its display.
                return;
            }
            m_BenYuanData = data;
            m_BenYuanItem = vItem;
            // Every ChangeItem rebinds the button, so a caller that wants another handler must
            // call one of the SetButton methods after ChangeItem.
            SetBtnOnClick(BtnOnClick);
        }
        else
        {
            m_BenYuanData = null;
            m_BenYuanItem = null;
            SetBtnOnClick(null);
        }
        Refresh();
    }

    private void Refresh()
    {
        if (m_Icon == null)
        {
            InitAttribute();
        }
        UpdateIcon();
        UpdateLevel();
        UpdateQuality();
        // Every redraw clears the frame and m_IsSelect, so a refilled cell starts unselected.
        SetSelect(false);
    }

    /// <summary>
    /// 设置是否被选中(黄色边框)
    /// </summary>
    public void SetSelect(bool bSelect)
    {
        m_IsSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(m_IsSelect);
        }
    }

    /// <summary>
    /// 提示里是否显示操作按钮
    /// </summary>
    public void IsShowBtn(bool bIsShow)
    {
        m_bIsShowBtn = bIsShow;
    }

    /// <summary>
    /// 提示里是否显示获取途径
    /// </summary>
    public void SetGetPath(bool bIsGetPath)
    {
        m_bIsGetPath = bIsGetPath;
    }

    private void UpdateIcon()
    {
        if (m_Icon == null)
        {
            return;
        }
        if (m_BenYuanData == null)
        {
            // An empty cell blanks the icon by clearing its atlas rather than its sprite name.
            UIManager.SetAtlas(m_Icon, null);
            return;
        }
        UIManager.SetSprite(m_Icon, m_BenYuanData.Icon, m_Atlas);
    }

    /// <summary>
    /// 强化等级大于 0 时显示 "Lv.3"
    /// </summary>
    private void UpdateLevel()
    {
        if (m_LevelLabel == null)
        {
            return;
        }
        if (m_BenYuanItem == null || m_BenYuanItem.Level <= 0)
        {
            m_LevelLabel.text = string.Empty;
            return;
        }
        // The pooled builder goes back to the pool only after ToString has produced the text.
        StringBuilder lSb = MyStrBuilder.Get();
        lSb.Append("Lv.");
        lSb.Append(m_BenYuanItem.Level);
        m_LevelLabel.text = lSb.ToString();
        MyStrBuilder.Recycle(lSb);
    }

    private void UpdateQuality()
    {
        if (m_Quality == null)
        {
            return;
        }
        if (m_BenYuanData == null)
        {
            m_Quality.spriteName = "common_border_0";   // 灰色品质
            return;
        }
        UIManager.SetItemQualityIcon(m_Quality, m_BenYuanData.Quality);
    }

    private void SetBtnOnClick(EventDelegate.Callback callback)
    {
        // The UIButton must sit on this same object; without one, no handler is bound.
        UIButton btn = transform.GetComponent<UIButton>();
        if (btn == null)
        {
            return;
        }
        // Clearing first makes each call replace the handler instead of adding to it; a null
        // callback leaves the button inert.
        btn.onClick.Clear();
        if (callback != null)
        {
            btn.onClick.Add(new EventDelegate(callback));
        }
    }

    /// <summary>
    /// 点击弹出不带操作按钮的提示
    /// </summary>
    public void SetButtonNoneBtnOnClick()
    {
        SetBtnOnClick(NoneBtnOnClick);
    }

    /// <summary>
    /// 点击弹出展示用的提示（奖励预览等）
    /// </summary>
    public void SetButtonOnBtnOnClic()
    {
        SetBtnOnClick(NoneBtnOnClick);
    }

    /// <summary>
    /// 拍卖行里展示的本源：点击弹出拍卖用的提示（不带按钮）
    /// </summary>
    public void SetButtonBtnOnClickByAuction()
    {
        SetBtnOnClick(BtnOnClickByAuction);
    }

    /// <summary>
    /// 拍卖行出售背包里的本源：点击弹出上架提示
    /// </summary>
    public void SetButtonAuctionBtnOnClick()
    {
        SetBtnOnClick(AuctionBtnOnClick);
    }

    /// <summary>
    /// 背包格子点击：切换选中，通知关心的界面，并弹出提示
    /// </summary>
    public void BtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_BenYuanData == null || m_BenYuanItem == null)
        {
            return;
        }
        // A second click on a selected cell deselects it, but the event still fires and the tip
        // still opens.
        SelectThis(!m_IsSelect);
        CEventManager.Instance.FireEvent<WELTATROBenYuanItemUnit, BenYuanItemCtrl, bool>(EEventType.Event_BenYuanItemClick, m_BenYuanItem, this, m_IsSelect);
        ShowTips(m_bIsShowBtn);
    }

    public void NoneBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_BenYuanData == null)
        {
            return;
        }
        // Unlike BtnOnClick it needs no unit, always selects, fires no event and never shows
        // buttons.
        SelectThis(true);
        ShowTips(false);
    }

    public void BtnOnClickByAuction()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_BenYuanData == null)
        {
            return;
        }
        // The flag is set before the tip opens, and this control never resets it.
        GameManager.gameManager.PlayerDataPool.IsAuctionTip = true;
        SelectThis(true);
        ShowTips(false);
    }

    public void AuctionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_BenYuanData == null || m_BenYuanItem == null)
        {
            return;
        }
        // SelectThis is skipped here, so the previous cell keeps its frame and TipBenYuanItem is
        // not updated.
        GameManager.gameManager.PlayerDataPool.BenYuanItemCtrl = this;
        GameManager.gameManager.AuctionManager.ToPopAuctionItemTip(m_BenYuanItem, EAuctionItemType.BenYuan);
    }

    /// <summary>
    /// 取消先前选中的控件，记下本控件和它的本源供提示读取
    /// </summary>
    private void SelectThis(bool bSelect)
    {
        // Only one control is selected at a time, because the shared field points at the last one
        // clicked.
        BenYuanItemCtrl lastCtrl = GameManager.gameManager.PlayerDataPool.BenYuanItemCtrl;
        if (lastCtrl != null && lastCtrl != this)
        {
            lastCtrl.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.BenYuanItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TipBenYuanItem = m_BenYuanItem;
        SetSelect(bSelect);
    }

    /// <summary>
    /// 控件在界面右半边时提示向左展开，否则向右展开，贴着格子的上边
    /// </summary>
    private void ShowTips(bool bIsShowBtn)
    {
        // The position is taken in UIRoot's local space, so x greater than 0 means right of the
        // root's centre.
        Vector3 worldPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        // With a quality frame 80 wide at x 200, the anchor moves to x 160 and bIsRight becomes
        // false; without a frame the tip anchors at the cell centre.
        float fHalfWidth = m_Quality != null ? m_Quality.width / 2f : 0f;
        float fHalfHeight = m_Quality != null ? m_Quality.height / 2f : 0f;
        bool bIsRight = true;
        if (worldPos.x > 0f)
        {
            worldPos.x -= fHalfWidth;
            bIsRight = false;
        }
        else
        {
            worldPos.x += fHalfWidth;
        }
        worldPos.y += fHalfHeight;

        // Copied to locals so that the callback, which runs once the tip UI has loaded, uses the
        // values from the moment of the click.
        bool bIsGetPath = m_bIsGetPath;
        // The item tip receives the get-path flag and the equip tip receives the button flag;
        // neither receives both.
        if (m_BenYuanData.Component == 0)
        {
            UIManager.ShowUI(TIP_BENYUAN_ITEM_UI, delegate (bool bSuccess, object[] param)
            {
                if (!bSuccess)
                {
                    return;
                }
                GameObject tipObj = UIManager.GetUIByUIInfo(TIP_BENYUAN_ITEM_UI);
                if (tipObj != null)
                {
                    ComponentFactory.Inst.GetComponent<TipBenYuanItem>(tipObj, null).Init(worldPos, bIsRight, bIsGetPath);
                }
            });
        }
        else
        {
            UIManager.ShowUI(TIP_BENYUAN_EQUIP_UI, delegate (bool bSuccess, object[] param)
            {
                if (!bSuccess)
                {
                    return;
                }
                GameObject tipObj = UIManager.GetUIByUIInfo(TIP_BENYUAN_EQUIP_UI);
                if (tipObj != null)
                {
                    ComponentFactory.Inst.GetComponent<TipBenYuanEquip>(tipObj, null).Init(worldPos, bIsRight, bIsShowBtn);
                }
            });
        }
    }
}
