/*
 * Shows one treasure-box reward entry in one of three states: points not reached, claimable or
 * already claimed. The total point value from mission data is compared with the row's TargetPoint.
 * The claimed state comes from two bits of the record kept for the current layer. Up to two reward
 * items from the linked stage bonus row fill the grid. Clicking a claimable entry shows UI 350
 * and, once it is shown, fires the event that TipTreasurePlace handles to fill its choice view
 * with this row.
 */
using UnityEngine;

using Garrevex;
using Games.Item;

//宝匣道具项
public class TreasurePlaceBoxItem : ComponentBase
{
    public GameObject m_Box_Normal;
    public GameObject m_Box_NoOpen;
    public GameObject m_Box_Done;
    public GameObject m_DoneIcon;

    public GameObject m_GiftBg_Open;
    public GameObject m_GiftBg_NoOpen;
    public UIGrid m_GiftGrid;

    public GameObject m_OrObj;
    public UILabel m_MissionLimit;


    public GameObject m_OpenLine;
    public GameObject m_NoOpenLine;
    public GameObject m_DoneEffect;

    private Tab_SYHCangBaoHuiAward m_Data;
    private bool m_bIsDouble;

    /// <summary>
    /// All state objects are hidden first, so only the set for the current state is left visible
    /// after each refresh.
    /// </summary>
    public void InitItem(Tab_SYHCangBaoHuiAward vData)
    {
        m_Data = vData;
        m_Box_Normal.SetActive(false);
        m_Box_Done.SetActive(false);
        m_Box_NoOpen.SetActive(false);
        m_GiftBg_Open.SetActive(false);
        m_GiftBg_NoOpen.SetActive(false);
        m_OpenLine.SetActive(false);
        m_NoOpenLine.SetActive(false);
        // The box has one child until the effect is added and two afterwards, so repeated
        // refreshes add the effect only once.
        if (m_Box_Normal.transform.childCount == 1)
        {
            NGUITools.AddChild(m_Box_Normal, m_DoneEffect);
        }

        //可领取
        if (IsPointEnough())
        {
            if (IsHaveGot())
            {
                m_GiftBg_Open.SetActive(true);
                m_Box_Done.SetActive(true);
                m_DoneIcon.SetActive(true);
                m_OpenLine.SetActive(true);

                m_MissionLimit.text = string.Empty;
            }
            else
            {
                m_GiftBg_Open.SetActive(true);
                m_Box_Normal.SetActive(true);
                m_OpenLine.SetActive(true);
                m_MissionLimit.text = StrDictionary.GetClientDictionaryString((int)EStrTable.eStr_CanRecieve);
            }
        }
        else
        {
            //不可领
            m_GiftBg_NoOpen.SetActive(true);
            m_NoOpenLine.SetActive(true);
            m_Box_NoOpen.SetActive(true);
            // Example: with a TargetPoint of 100, the text is the prefix string, then 100, then
            // the point suffix string.
            m_MissionLimit.text = StrDictionary.GetClientDictionaryString((int)EStrTable.eStr_CanRecieveUpTo) + m_Data.TargetPoint.ToString() + StrDictionary.GetClientDictionaryString((int)EStrTable.eStr_Point);
        }

        Tab_SYHBonusByStage data = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(m_Data.BounuID);
        if (data != null)
        {
            if (data.ItemIDList[1] == -1)
                m_OrObj.SetActive(false);
            else
                m_OrObj.SetActive(true);
            Transform t = m_GiftGrid.transform;
            // Handles exactly two grid slots, matching the first two bonus entries; a slot whose
            // id is -1 is hidden, and Reposition then lays out the grid again.
            for (int i = 0; i < 2; i++)
            {
                int item_id = data.ItemIDList[i];
                int num = data.ItemNumList[i];
                if (item_id != -1)
                {
                    CItem vItem = new CItem();
                    vItem.ItemId = item_id;
                    vItem.ItemCount = num;
                    vItem.BindFlag = true;
                    UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(t.GetChild(i).gameObject);
                    item.ChangeItem(vItem);
                    item.SetShowGetWay(false);
                    item.m_ShowGetPath = false;
                }
                else
                {
                    t.GetChild(i).gameObject.SetActive(false);
                }
            }
            m_GiftGrid.Reposition();
        }
    }

    /// <summary>
    /// Re-evaluates the stored row, for example after points or records change. It does nothing
    /// before the first InitItem.
    /// </summary>
    public void UpdateItem()
    {
        if (m_Data != null)
        {
            InitItem(m_Data);
        }
    }
    //判断积分是否足够
    private bool IsPointEnough()
    {
        bool IsEnough = false;
        int Point = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceTotalPoint);
        // Example: 120 total points against a TargetPoint of 100 counts as enough; 99 does not.
        if (Point >= m_Data.TargetPoint)
            IsEnough = true;
        return IsEnough;
    }

    //是否领取
    private bool IsHaveGot()
    {
        // A set bit at either the row's GetIndex or the next index marks the box as claimed.
        bool Flag = false;

        bool HaveNormal = GetTreasureRecord(m_Data.GetIndex);
        bool HaveExcellent = GetTreasureRecord(m_Data.GetIndex + 1);
        Flag = HaveNormal || HaveExcellent;
        return Flag;
    }

    /// <summary>
    /// Reads the current layer, maps it to that layer's record and tests one bit. Example: Index 2
    /// tests mask 4, and a record of 12 has that bit set, so the result is true.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        bool Flag = false;
        int CurrBoxLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        int Record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(GetLayerState(CurrBoxLayer));
        if ((Record & (1 << Index)) == 0)
            Flag = false;
        else
            Flag = true;

        return Flag;
    }

    /// <summary>
    /// Layers 0 to 3 map to the Layer1 to Layer4 records; any other layer yields EMD_Max.
    /// </summary>
    public EMissionDataId GetLayerState(int nLayer)
    {
        EMissionDataId eResult = EMissionDataId.EMD_Max;
        switch (nLayer)
        {
            case 0:
                eResult = EMissionDataId.EMD_TreasurePlaceGetState_Layer1;
                break;
            case 1:
                eResult = EMissionDataId.EMD_TreasurePlaceGetState_Layer2;
                break;
            case 2:
                eResult = EMissionDataId.EMD_TreasurePlaceGetState_Layer3;
                break;
            case 3:
                eResult = EMissionDataId.EMD_TreasurePlaceGetState_Layer4;
                break;
            default:
                break;
        }

        return eResult;
    }

    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (IsPointEnough())//可领取
        {
            // An entry that is already claimed only plays the click sound.
            if (IsHaveGot())
            {
                return;
            }
            else
            {
                // The event is fired in the ShowUI callback, after the UI has been shown, so
                // TipTreasurePlace's listener, registered in its OnEnable, can receive the row.
                UIManager.ShowUI(350, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent<Tab_SYHCangBaoHuiAward>(EEventType.Event_InitTipTreasurtePlace, m_Data);
                });
            }

        }
        else
        {
            // The tip includes the number of points the box requires.
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString((int)EStrTable.eStr_PointScore_Lack, m_Data.TargetPoint));
        }
    }
}
