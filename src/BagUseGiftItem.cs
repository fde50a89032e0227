/*
 * Shows one gift-package row in the bag: an item icon, a quality-coloured name and a tick mark.
 * The option button flips a local flag and broadcasts it, with the item, through CEventManager, so
 * a listening tip can add the item to its batch or drop it. The use button consumes this row's
 * whole stack at once. OnInitData must run after Awake, because it writes into the controls that
 * Awake looks up.
 */
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 背包中使用礼包物品
/// </summary>
public class BagUseGiftItem : ComponentBase
{
    /// <summary>
    /// Starts true; each option click inverts it and sends the new value with the item event.
    /// </summary>
    private bool IsOption = true;                    // 是否选中Option
    /// <summary>
    /// Starts with the low 20 bits set (1048575); Awake replaces it with the mask Utils gives for
    /// the package-show type, and ChangeItem receives that mask.
    /// </summary>
    private int m_BitNum = (1 << 20) - 1;
    private UIItemCtrl m_ItemCtrl;
    private GameObject m_OptionCheck;
    private UILabel m_ItemName;

    public CItem m_CItem;
    private CItemContainer BackPack
    {
        get { return GameManager.gameManager.PlayerDataPool.BackPack; }
    }

    //------------------------------------------------------------------------------
    public override void Awake()
    {
        InitVariables();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.ItemPackageShow);
    }

    //---------------初始化-------------------------------------------
    private void InitVariables()
    {
        AttributeList attrs = GetAttrList();
        List<GameObject> objs = attrs.m_lstGameObj;
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(objs[0]);        // 物品icon
        m_OptionCheck = objs[1];
        List<UILabel> labelList = attrs.m_lstLabel;
        m_ItemName = labelList[0];

        List<UIButton> btnList = attrs.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnOptionBtnOnClick));
        btnList[1].onClick.Add(new EventDelegate(OnUseBtnOnClick));
    }

    /// <summary>
    /// 初始数据
    /// </summary>
    public void OnInitData(CItem vCItem)
    {
        // A null item returns early and leaves m_CItem and the display from any earlier call in
        // place.
        if (vCItem == null)
        {
            return;
        }
        m_CItem = vCItem;
        m_ItemCtrl.ChangeItem(vCItem, m_BitNum);
        m_ItemCtrl.SetNoneBtnOnClick();
        if (vCItem.GetCommonItemTab != null)
        {
            // Builds "[colour]Name" with the colour code taken from the item's quality; without a
            // common table row the label keeps its old text.
            string name = "[" + Utils.GetItemNameColor(vCItem.GetCommonItemTab.Quality) + "]" + vCItem.GetCommonItemTab.Name;
            UIManager.SetLabel(m_ItemName, name);
        }
    }

    /// <summary>
    /// 选项是否选中
    /// </summary>
    private void UpdateOptionCheck()
    {
        m_OptionCheck.SetActive(IsOption);
    }

    // Option btn
    private void OnOptionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        IsOption = !IsOption;
        UpdateOptionCheck();

        CEventManager.Instance.FireEvent(Games.GlobeDefine.EEventType.Event_UpdateUseGiftItemTip, m_CItem, IsOption);
    }

    // 使用
    private void OnUseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Passes the full ItemCount in one call rather than using a single unit.
        Singleton<ObjManager>.Instance.MainPlayer.UseItem(m_CItem, m_CItem.ItemCount, false);
    }
}
