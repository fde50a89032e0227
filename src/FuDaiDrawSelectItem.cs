/*
 * Drives one selectable reward cell in the item-picking panel. Init fills the cell from an item
 * and its table row. It greys the icon and shows the level text when the player's level is below
 * the unlock level, and ticks the cell when its row is already in the parent's selection list.
 * Clicking the check box toggles the row in DrawSelectItemLogic.m_SelectItemList and writes or
 * clears the row's ID in one of two slots (ItemID1, ItemID2) of the ItemState kept per reward type
 * in the parent's ItemStateArry. It then calls the parent's SetRollItem with the slot index. The
 * parent's selection list is the shared state every cell reads to decide its tick.
 */
using UnityEngine;
using Garrevex;
using Games.Item;
public class FuDaiDrawSelectItem : ComponentBase
{
    private DrawSelectItemLogic m_panel;
    private Tab_SYHJuBaoFuDaiItem m_tab;

    public UIItemCtrl m_ItemCtrl;
    public int m_ItemId;
    public CItem m_cItem;
    public int m_Index;
    private int m_BitNum;//图标上的边标

    private int m_RewardType;

    // 不满足解锁条件
    private GameObject m_limitFlag;
    private UILabel m_unlockLabel;

    //物品是否被选择
    private GameObject m_checkBox;
    private GameObject m_checkBoxSprite;

    //红点new图标:玩法相关故暂时隐藏
    private GameObject m_newIcon;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList go = GetAttrList();
        
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(go.m_lstGameObj[0], true);
        m_limitFlag = go.m_lstGameObj[1];
        m_checkBox = go.m_lstGameObj[2];
        m_checkBoxSprite = go.m_lstGameObj[3];
        m_newIcon = go.m_lstGameObj[4];
        m_unlockLabel = go.m_lstLabel[0];

        UIEventListener.Get(m_checkBox).onClick = OnClickCheckBox;
        m_newIcon.SetActive(false);
    }

    public void Init(DrawSelectItemLogic Parent,CItem Item,int Index,int RewardType,int UnlockLevel, bool isLimit, Tab_SYHJuBaoFuDaiItem tab)
    {
        m_panel = Parent;
        m_cItem = Item;
        m_ItemCtrl.ChangeItem(Item, m_BitNum);
        m_tab = tab;
        m_Index = Index;
        m_RewardType = RewardType;

        // The row is unlocked when the player's level meets or passes UnlockLevel. For example,
        // level 40 against UnlockLevel 45 shows "45" followed by dictionary text 1662046 and greys
        // the icon.
        bool isUnlock = GameManager.gameManager.PlayerDataPool.AttrData.Level >= UnlockLevel;
        if (!isUnlock)
        {
            m_unlockLabel.text = UnlockLevel + StrDictionary.GetClientDictionaryString(1662046);
            m_ItemCtrl.SetGray();
        }
        else
        {
            m_ItemCtrl.ClearGray();
        }
        m_unlockLabel.gameObject.SetActive(!isUnlock);
        m_limitFlag.SetActive(isLimit);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        // The tick follows the parent's shared selection list, so a cell that is rebuilt after a
        // selection keeps its tick.
        m_checkBoxSprite.SetActive(IsContainType(tab));
    }

    private void OnClickCheckBox(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Resyncs the tick with the selection list first, so the branch below acts on list
        // membership rather than on a leftover sprite state.
        SetSelectActive(IsContainType(m_tab));
        if (m_checkBoxSprite.activeSelf)
        {
            SetSelectActive(false);
            m_panel.m_SelectItemList.Remove(m_tab);

            // Clears whichever slot of this reward type's state holds this row's ID and stores the
            // state back. SetRollItem is then called with true, while the add branch passes false.
            ItemState state = m_panel.ItemStateArry[m_RewardType];

            var CurStateId = state;
            if (state.ItemID1 == m_tab.ID) CurStateId.ItemID1 = -1;
            if (state.ItemID2 == m_tab.ID) CurStateId.ItemID2 = -1;

            m_panel.ItemStateArry[m_RewardType] = CurStateId;
            m_panel.SetRollItem(m_Index, m_tab, true);
        }
        else
        {
            // The full and level locks are checked only when adding; deselecting is allowed
            // regardless of them.
            if (m_limitFlag.activeSelf)
            {
                MessageTipManager.ShowTips(2011929);//该道具目前已经选满，不能继续选择
                return;
            }
            if(m_unlockLabel.gameObject.activeSelf)
            {
                MessageTipManager.ShowTips(2011928);//当前等级不满足解锁要求
                return;
            }

            ItemState state = m_panel.ItemStateArry[m_RewardType];
            // The new state starts from the parent's m_ItemState. Any slot that is empty (-1) in
            // the stored state for this reward type is forced empty here as well, so a slot freed
            // by a deselect can be filled again.
            ItemState State = m_panel.m_ItemState;

            if (state.ItemID1 == -1)
            {
                State.ItemID1 = -1;
            }
            if (state.ItemID2 == -1)
            {
                State.ItemID2 = -1;
            }

            State.CurState = (RewardState)m_RewardType;

            // Slot 1 is filled before slot 2. For example, a stored state of {ItemID1 = -1,
            // ItemID2 = 12} puts the tab's ID into ItemID1 and sets m_Index to 1.
            if (State.ItemID1 == -1 && !IsContainType(m_tab))
            {
                m_Index = 1;
                State.ItemID1 = m_tab.ID;
            }
            else if (State.ItemID2 == -1 && !IsContainType(m_tab))
            {
                m_Index = 2;
                State.ItemID2 = m_tab.ID;
            }
            else
            {
                // With no free slot, the click is refused when six rows are already selected or
                // when both stored slots of this reward type are taken. Both refusals reset
                // m_Index to 0 and return before anything is added.
                if (m_panel.m_SelectItemList.Count >= 6)
                {
                    m_Index = 0;
                    MessageTipManager.ShowTips(2011927);
                    return;
                }
                if (state.ItemID1 != -1 && state.ItemID2 != -1)
                {
                    m_Index = 0;
                    MessageTipManager.ShowTips(2011927);
                    return;
                }
            }
            SetSelectActive(true);

            m_panel.m_SelectItemList.Add(m_tab);
            m_panel.ItemStateArry[m_RewardType] = State;
            m_panel.SetRollItem(m_Index, m_tab, false);
        }
    }

    private bool IsContainType(Tab_SYHJuBaoFuDaiItem vTab)
    {
        return m_panel.m_SelectItemList.Contains(vTab);
    }

    private void SetSelectActive(bool bActive)
    {
        if (m_checkBoxSprite != null)
        {
            m_checkBoxSprite.SetActive(bActive);
        }
    }
}
