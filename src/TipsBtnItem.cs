/*
 * Tracks what a tips-popup button acts on, and checks whether the player has unlocked the related
 * function. Each kind of selection is held in its own write-only field, and Awake caches the
 * button's widgets. Setting SelectItem also loads the button logic row, which CheckFunctionOpen()
 * and CheckUseLogic() read. Unlock checks test a bit flag in the player's FunctionOpen data; some
 * variants also show the function's locked tip. ClosePopUI closes every tip UI and clears
 * selection on whichever item controls exist.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public partial class TipsBtnItem : ComponentBase
{
    private GameObject m_RedPointObj;
    private UILabel m_Lab;
    private UIButton m_Btn;
    private UISprite m_Sprite;
    private AttributeList attriList;
    private Tab_ItemButtonLogic m_CommonData;
    private Games.Item.CItem m_SelectItem;
    private WELTATROShenShouItem m_SelectShenShouItem;
    private WELTATROShenWangEquip m_SelectZhanJiaItem;
    private int m_nShenShouUnitId;
    private WELTATROBenYuanItemUnit m_SelectBenYuanItem;
    public WELTATROJieYuanItemUnit m_SelectJieYuanItem;
    private WELTATROTeZhiItem m_SelectTeZhiItem;
    private WELTATROWarPetEquipData m_SelectWarPetEquipItem;
    private int m_nWarPetEquipUnitId;
    /// <summary>
    /// Read anew from the player data pool on each access rather than cached.
    /// </summary>
    private ZhanJiaData ZhanJiaData => GameManager.gameManager.PlayerDataPool.ZhanJiaData;

    public Games.Item.CItem SelectItem
    {
        set
        {
            m_SelectItem = value;
            // value must not be null, since its item tab is read. This row must be set before
            // calling CheckFunctionOpen(), which reads it without a null check.
            m_CommonData = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(value.GetCommonItemTab.ItemButtonID);
        }
    }

    public WELTATROShenShouItem SelectShenShouItem
    {
        set
        {
            m_SelectShenShouItem = value;
        }
    }

    public WELTATROWarPetEquipData SelectWarPetEquipItem
    {
        set
        {
            m_SelectWarPetEquipItem = value;
        }
    }

    public WELTATROTeZhiItem SelectTeZhiItem
    {
        set
        {
            m_SelectTeZhiItem = value;
        }
    }

    public WELTATROShenWangEquip SelectZhanJiaItem
    {
        set
        {
            m_SelectZhanJiaItem = value;
        }
    }

    public int ShenShouUnitId
    {
        set
        {
            m_nShenShouUnitId = value;
        }
    }

    public int WarPetEquipUnitId
    {
        set
        {
            m_nWarPetEquipUnitId = value;
        }
    }


    /// <summary>
    /// 初始化操作按钮的公用方法。
    /// </summary>
    public override void Awake()
    {
        // Index 0 of each list is taken, so the attribute list needs at least one game object,
        // label, button and sprite.
        attriList = GetAttrList();
        m_RedPointObj = attriList.m_lstGameObj[0];
        m_Lab = attriList.m_lstLabel[0];
        m_Btn = attriList.m_lstUIButton[0];
        m_Sprite = attriList.m_lstSprite[0];
    }

    /// <summary>
    /// 检查功能开启情况
    /// </summary>
    private bool CheckFunctionOpen()
    {
        // An id of -1 means no unlock is required and the button is usable. Any other id,
        // including 0, is tested against the player's bits; when locked, the tip shows only if the
        // function row exists.
        if (m_CommonData.FuntionOpenID != -1)
        {
            bool bCanUse = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_CommonData.FuntionOpenID);
            if (bCanUse == false)
            {
                Tab_FunctionBase tabFunc = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_CommonData.FuntionOpenID);
                if (tabFunc != null)
                {
                    MessageTipManager.ShowTips(tabFunc.LockedTipsID);
                }
            }
            return bCanUse;
        }
        return true;
    }

    private bool CheckFunctionOpen(int nFuncId)
    {
        // Same as above for a given id, without the -1 shortcut.
        bool bCanUse = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, nFuncId);
        if (bCanUse == false)
        {
            Tab_FunctionBase tabFunc = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nFuncId);
            if (tabFunc != null)
            {
                MessageTipManager.ShowTips(tabFunc.LockedTipsID);
            }
        }
        return bCanUse;
    }

    /// <summary>
    /// 判断物品是否已经装备
    /// </summary>
    private bool IsEquiped(long lGuid)
    {
        // Linear scan of the equipment pack, matching on item guid.
        List<Games.Item.CItem> listItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < listItem.Count; i++)
        {
            if (listItem[i].ItemGuid == lGuid)
            {
                return true;
            }
        }
        return false;
    }

    public static void ClosePopUI()
    {
        UIManager.CloseAllTipUI();
        // Each control is cleared only if present; absent ones are skipped.
        if (GameManager.gameManager.PlayerDataPool.ItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(false);
        }

        if (GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl.SetSelect(false);
        }

        if (GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl != null)
        {
            GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl.SetSelect(false);
        }
    }
    /// <summary>
    /// 检查功能的开启情况
    /// </summary>
    private bool CheckUseLogic(EFunctionOpenID eFuncId)
    {

        // A silent check: unlike CheckFunctionOpen, no locked tip is shown.
        bool bCanUse = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)eFuncId);
        if (bCanUse == false)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 检查功能的开启情况
    /// </summary>
    private bool CheckUseLogic()
    {
        // Defaults to -1, so an unset button logic row counts as usable. Only ids above 0 are
        // tested: with FuntionOpenID 0 this returns true without reading any bit, while
        // CheckFunctionOpen() tests bit 0.
        int openId = -1;
        if(m_CommonData != null)
        {
            openId = m_CommonData.FuntionOpenID;
        }
        if (openId > 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, openId))
        {
            return false;
        }
        return true;
    }
}
