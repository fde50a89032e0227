/*
 * Shows one entry of a quick equipment-change drop-down: its name from a Tab_QuickChangeEquip row,
 * and a lock mark when that suit is not active. The player's suit data decides the lock state, and
 * a caller-supplied click handler replaces any earlier one.
 */
using UnityEngine;

public class DropDownSubBtn : ComponentBase
{
    private UILabel m_Label;
    private GameObject m_Locksp;
    private UIButton m_Btn;

    private AttributeList list;
    private Garrevex.Tab_QuickChangeEquip m_Data;

    public bool bLock = false;

    public Garrevex.Tab_QuickChangeEquip Data
    {
        get { return m_Data; }
        set { m_Data = value; }
    }

    private SuitEquipData m_SuitEquipData
    {
        get { return GameManager.gameManager.PlayerDataPool.SuitEquipData; }
    }

    public override void Awake()
    {
        InitAttr();
    }

    private void InitAttr()
    {
        // The null check lets Init bind the widgets even when it runs before Awake, and keeps a
        // second call from looking them up again.
        if (list != null)
            return;

        list = GetAttrList();
        m_Label = list.m_lstLabel[0];
        m_Locksp = list.m_lstGameObj[0];
        m_Btn = list.m_lstUIButton[0];
    }

    public void Init(Garrevex.Tab_QuickChangeEquip curEquip)
    {
        InitAttr();

        Data = curEquip;
        m_Label.text = curEquip.Name;

        SetLockSpState();
    }

    /// <summary>
    /// Rows with UnLockType 0 are never locked. Otherwise type 1 checks the equipment-suit state
    /// and type 2 checks the suit state. Any other type counts as unlocked.
    /// </summary>
    public void SetLockSpState()
    {
        bool bLock = false;
        if (Data.UnLockType != 0)
        {
            if (Data.Type == 1)
            {
                bLock = !m_SuitEquipData.GetEquipSuitEquipIsActive(Data.ID);
            }
            else if (Data.Type == 2)
            {
                bLock = !m_SuitEquipData.GetSuitEquipIsActive(Data.ID);
            }
        }

        UIChecker.SetActive(m_Locksp, bLock);
        // The local variable hides the public field, so the result is copied into the field only
        // here.
        this.bLock = bLock;
    }

    public void SetBtnOnClick(EventDelegate.CallbackWithGO btnOnClick, GameObject targetObj)
    {
        // Clearing first means each call leaves exactly one handler, bound to targetObj.
        m_Btn.onClick.Clear();
        m_Btn.onClick.Add(new EventDelegate(btnOnClick, targetObj));
    }

    public int GetDataId()
    {
        // Needs Init to have set Data first.
        return Data.ID;
    }
}
