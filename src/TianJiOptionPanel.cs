/*
 * Hosts the nine TianJiOption cells of a reward box and stores the main reward and the filler item
 * for them. Open pops the panel in and sets each cell locked or unlocked from cellState, placing
 * the main reward at winIndex and the filler everywhere else. OnEvent_TianJiBaoHe_OpenCell later
 * plays one cell's reveal with either the reward or the filler.
 */
using UnityEngine;

public class TianJiOptionPanel : ComponentBase
{
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        // Game objects 0 to 8 become the nine cells.
        for (int i = 0; i < 9; ++i)
        {
            m_Options[i] = this.CheckAndAddComp<TianJiOption>(attrList.m_lstGameObj[i]);
        }
    }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    private void Start()
    {

    }
    public override void OnEnable()
    {

    }
    public override void OnDisable()
    {

    }

    public void Open(int itemId, int itemNumber, int fillerId, int fillerNumber, int[] cellState, int winIndex, int money, int moneyType)
    {
        UIAnimationUtil.AddPopUIAnimation(2, gameObject, false, null);
        m_ItemID = itemId;
        m_FillerId = fillerId;
        m_ItemNumber = itemNumber;
        m_FillerNumber = fillerNumber;
        m_CellState = cellState;

        // cellState must hold at least nine entries; 0 means locked and any other value means
        // open.
        for (int i = 0; i < 9; ++i)
        {
            m_Options[i].Init(i, money, moneyType);
            if (cellState[i] == 0)
            {
                // Init has just locked the cell, so this repeats that state for closed cells.
                m_Options[i].SetLock();
            }
            else
            {
                m_Options[i].SetUnlock(winIndex == i ? m_ItemID : m_FillerId,
                    winIndex == i ? m_ItemNumber : m_FillerNumber);
            }
        }
    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }
    #region Event

    public void OnEvent_TianJiBaoHe_OpenCell(int index, bool win)
    {
        // The win flag picks the reward or the filler, and also the red or the white effect.
        m_Options[index].PlayUnlockAnim(win ? m_ItemID : m_FillerId, win ? m_ItemNumber : m_FillerNumber, win);
    }

    #endregion

    #region 界面元素
    private TianJiOption[] m_Options = new TianJiOption[9];
    #endregion

    #region 数据域
    int m_ItemID;
    int m_FillerId;
    int m_ItemNumber;
    int m_FillerNumber;
    int[] m_CellState;
    #endregion
}
