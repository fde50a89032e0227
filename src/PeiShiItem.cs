/*
 * Shows one Tab_PeiShiCompoundBase row as a selectable cell. InitItem binds the row and an
 * ownership flag, then draws the icon, name, exp value, lock, equipped mark, red point and level.
 * Level-up events refresh the red point while the component is enabled. A click plays a sound,
 * fires Event_SetSelectAllFalse, selects this cell and fires Event_SetSelectPeiShi with the row.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Games.Item;


public class PeiShiItem : ComponentBase
{
    private GameObject m_LockObj;
    private GameObject m_Select;

    private UIItemCtrl m_ItemCtrl;
    private GameObject m_ItemCtrlGo;

    private UILabel m_PeiShiName;
    private UILabel m_AvatarExp;

    private GameObject m_Equiped;

    private GameObject m_RedPoint;

    private UILabel m_LvLabel;

    /// <summary>
    /// Null until InitItem is called; until then ID returns -1, and the red point, equipped and
    /// click paths do nothing or return early.
    /// </summary>
    private Tab_PeiShiCompoundBase m_Data;

    private bool m_bIsHave = false;

    private int m_BitNum;

    public int ID
    {
        get { return m_Data == null? -1: m_Data.ID; }
    }

    public Tab_PeiShiCompoundBase Data
    {
        get { return m_Data; }
    }

    public override void Awake()
    {
        // Computed once per cell in Awake and passed to the ChangeItem call in InitItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4301);
        InitInspector();
        this.OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiLvUpUpstae, SetRedPointState);
    } 
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiLvUpUpstae, SetRedPointState);
    }
    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Reads widgets by fixed position in m_lstGameObj (0-7) plus the first button. Clear before
    /// Add leaves a single click handler.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attr = GetAttrList();
        List<GameObject> objs = attr.m_lstGameObj;
        m_LockObj = objs[0];
        m_Select = objs[1];
        m_ItemCtrlGo = objs[2];
        this.CheckAndAddComp<UIItemCtrl>(m_ItemCtrlGo);
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_ItemCtrlGo);
        m_PeiShiName = objs[3].GetComponent<UILabel>();
        m_AvatarExp = objs[4].GetComponent<UILabel>();
        m_Equiped = objs[5];
        m_RedPoint = objs[6];
        m_LvLabel = objs[7].GetComponent<UILabel>();
        UIButton btn = attr.m_lstUIButton[0];

        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(this.ItemBtnOnClick));
    }


    /// <summary>
    /// The lock first follows bIsHave, but SetRedPointState overwrites it from the activation state
    /// when the player meets the item's level requirement. The icon uses LimitValue as its item id.
    /// </summary>
    public void InitItem(Tab_PeiShiCompoundBase vData, bool bIsHave)
    {
        this.m_Data = vData;

        this.m_bIsHave = bIsHave;

        this.SetSelectFalse();
        if (m_bIsHave)
        {
            m_LockObj.SetActive(false);
        }
        else
        {
            m_LockObj.SetActive(true);
        }
        CItem tItem = new CItem();
        tItem.ItemId = vData.LimitValue;
        tItem.ItemShowGetPath = true;
        this.m_ItemCtrl.ChangeItem(tItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
        m_PeiShiName.text = vData.Name;

        m_AvatarExp.text = vData.AvatarExp.ToString();
        this.UpdateEquiped();
        this.SetRedPointState();
    }

    /// <summary>
    /// Type / 100 picks the slot: 1 compares with the head slot's current id and 2 with the chat
    /// slot's, so Type 105 gives 1 and 230 gives 2. Any other category never shows the mark, which
    /// is hidden first so a changed slot clears it.
    /// </summary>
    public void UpdateEquiped()
    {
        m_Equiped.SetActive(false);
        if (m_Data != null)
        {
            int nType= m_Data.Type / 100;
            switch (nType)
            {
                case 1:
                    if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID == m_Data.ID)
                    {
                        m_Equiped.SetActive(true);
                    }
                    break;

                case 2:
                    if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID == m_Data.ID)
                    {
                        m_Equiped.SetActive(true);
                    }
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Below the item's MinLevelRequire, the red point and level label hide and the lock is left as
    /// it was. Otherwise the red point follows PeiShiCanLvUp, the label shows "+N" only for a level
    /// above 0 (level 3 gives +3), and the lock shows unless the entry is activated. The count
    /// label updates even when the item row is missing.
    /// </summary>
    void SetRedPointState()
    {
        if (m_Data == null) return;

        Tab_CommonItem peiShiItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Data.LimitValue);
        if (peiShiItem != null)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < peiShiItem.MinLevelRequire)
            {
                m_RedPoint.gameObject.SetActive(false);

                m_LvLabel.gameObject.SetActive(false);
            }   
            else
            {
                bool bResult = GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiCanLvUp(m_Data.ID);
                m_RedPoint.gameObject.SetActive(bResult);

                int tlv = GameManager.gameManager.PlayerDataPool.PeiShiData.GetPeiShiLevel(m_Data.ID);


                m_LvLabel.gameObject.SetActive((tlv > 0));
                m_LvLabel.text = ("+" + tlv.ToString());
                m_LockObj.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiHasActivity(m_Data.ID) == false);
            }
        }

        UIManager.SetItemNumLabelByTowColor(m_ItemCtrl.m_ItemCount, GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Data.LimitValue));
    }

    public void SetSelectFalse()
    {
        if (m_Select != null)
        {
            m_Select.SetActive(false);
        }
    }

    public void SetSelectTrue()
    {
        if (m_Select != null)
        {
            m_Select.SetActive(true);
        }
    }

    public void ItemBtnOnClick()
    {
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (m_Data == null) return;

        // Fired before this cell selects itself, so listeners that clear selections run first and
        // don't undo it.
        CEventManager.Instance.FireEvent(EEventType.Event_SetSelectAllFalse);
        this.SetSelectTrue();

        CEventManager.Instance.FireEvent<Tab_PeiShiCompoundBase>(EEventType.Event_SetSelectPeiShi, m_Data);
    }

}
