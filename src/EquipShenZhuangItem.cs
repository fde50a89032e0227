/*
 * Shows one equipped item in a list row: its icon, its name in a color chosen by the item's
 * quality, a strengthen level taken from shared player data for the slot the item occupies, and a
 * red-point marker. Awake binds the widgets by their index in the attribute list and gets the item
 * bit number before any Init, since Init passes that number to the item control. Init must then
 * get a non-null item before SetChangeInfo is called on its own, because SetStrengthenLv and
 * SetRedPoint both read m_Item.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class EquipShenZhuangItem : ComponentBase
{
    /// <summary>
    /// Stays -1 until SetStrengthenLv has looked up the slot for an item, so callers can tell an
    /// uninitialized row from slot 0.
    /// </summary>
    public int EquipPoint { get { return CurEquipPoint; } }
    private ShenZhuangData m_ShenZhuangData { get { return GameManager.gameManager.PlayerDataPool.ShenZhuangData; } }

    private UIItemCtrl m_ItemCtrl;
    private CItem m_Item;
    private UILabel m_Name;
    private UILabel m_StrengthenLevelTitle;
    private UILabel m_StrengthenLv;
    private GameObject m_Select;
    private GameObject m_RedPoint;
    private int m_ItemBitNum;
    private int CurEquipPoint = -1;

    public override void Awake()
    {
        InitAttributes();
        // Awake calls OnEnable and Start itself, so these values are ready before the first Init.
        // Unity's own Start then runs again and leaves CurEquipPoint as it is.
        OnEnable();
        Start();
    }

    private void InitAttributes()
    {
        AttributeList m = GetAttrList();
        List<GameObject> objList = m.m_lstGameObj;
        List<UILabel> labelList = m.m_lstLabel;

        // The label and object indexes follow the order set in the prefab's attribute list;
        // objList[2] is not read here.
        m_Name = labelList[0];
        m_StrengthenLevelTitle = labelList[1];
        m_StrengthenLv = labelList[2];

        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(objList[0]);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Select = objList[1];
        m_RedPoint = objList[3];
    }

    public void Start()
    {
        m_ItemBitNum = Utils.GetBitNumOfItemShowTypeList(1002);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="vItem"></param>
    public void Init(CItem vItem)
    {
        // A null item returns at once, leaving the previous item and everything it displayed in
        // place.
        if (vItem == null)
        {
            return;
        }

        m_Item = vItem;

        m_ItemCtrl.ChangeItem(m_Item, m_ItemBitNum);
        UIManager.SetLabel(m_Name, m_Item.GetName());
        string itemNameColor = Utils.GetItemNameColor(vItem.GetQuality());
        m_Name.color = Utils.GetColorByString(itemNameColor);

        // Every Init starts the row unselected, so a reused row does not keep the highlight of an
        // earlier item.
        SetButtonSelect(false);
        SetChangeInfo();
    }

    /// <summary>
    /// 设置按钮的选中状态
    /// </summary>
    /// <param name="bSelect"></param>
    public void SetButtonSelect(bool bSelect)
    {
        UIChecker.SetActive(m_Select, bSelect);
        if (bSelect)
        {
            UIManager.SetLabelColor(m_StrengthenLevelTitle, "[2D303CFF]");
            UIManager.SetLabelColor(m_StrengthenLv, "[2D303CFF]");
        }
        else
        {
            UIManager.SetLabelColor(m_StrengthenLevelTitle, "[B8D7FFFF]");
            UIManager.SetLabelColor(m_StrengthenLv, "[FBFFFFFF]");
        }
    }

    /// <summary>
    /// 设置信息变化
    /// </summary>
    public void SetChangeInfo()
    {
        // Called again by outside code when the level or red-point data change, so it works from
        // the m_Item stored by the last Init.
        SetStrengthenLv();
        SetRedPoint();
    }

    private void SetStrengthenLv()
    {
        // CurEquipPoint is stored before the range check, so EquipPoint reports the slot even when
        // no level is shown for it.
        CurEquipPoint = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_Item.ItemGuid);

        // A slot beyond the level list returns without touching the label, which then keeps the
        // text it had before.
        if (CurEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count)
        {
            return;
        }

        int level = m_ShenZhuangData.ShenZhuangLevel[CurEquipPoint];
        UIManager.SetLabel(m_StrengthenLv, level.ToString());
    }

    private void SetRedPoint()
    {
        // The sprite is reset to its natural size before being shown or hidden.
        m_RedPoint.GetComponent<UISprite>().MakePixelPerfect();
        m_RedPoint.SetActive(m_ShenZhuangData.CanShowStrengthenUnitRedPoint(m_Item));
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }
}
