/*
 * Shows one suit entry in a collection list. Init stores the Tab_TaoZhuangBase row, counts how
 * many of its parts the player has unlocked, and sets the name, an unlocked/Quantity label, the
 * lock state and the icon. CheckRedPoint reads the unlocked list that Init built, so it must run
 * after Init, and compares that count with the next attribute tier named by the player's saved
 * suit record. SetSelect toggles the selection highlight.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class SuitItem : ComponentBase
{
    public Tab_TaoZhuangBase Data { get { return m_data; } }

    private GameObject m_unLock;
    private GameObject m_lock;
    private GameObject m_select;
    private UIItemCtrl m_itemCtrl;
    private GameObject m_redPoint;

    private UILabel m_name;
    private UILabel m_unLockNum;

    private int m_BitNum;

    /// <summary>
    /// Player's saved suit records, read from the data pool on each access.
    /// </summary>
    private List<WELTATROWuShuangSuit> CollectSuitData
    {
        get { return GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits; }
    }

    private Tab_TaoZhuangBase m_data;//当前套装数据集

    private Dictionary<int, int> m_suitItemsDict = new Dictionary<int, int>();//每个部件对应的type
    private List<int> m_unlockItemList = new List<int>();//已经解锁的部件id

    private void InitInspector()
    {
        var attrs = GetAttrList();
        var gos = attrs.m_lstGameObj;
        m_unLock = gos[0];
        m_lock = gos[1];
        m_select = gos[2];
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(gos[3]);
        m_redPoint = gos[4];

        var labels = attrs.m_lstLabel;
        m_name = labels[0];
        m_unLockNum = labels[1];
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(20000);
        InitInspector();
    }
    public override void OnEnable()
    {
    }
    public override void OnDisable()
    {
    }

    //初始化套装信息UI
    public void Init(Tab_TaoZhuangBase vData)
    {
        m_data = vData;
        m_name.text = vData.Name;

        // Counting also fills m_unlockItemList, which CheckRedPoint uses later.
        int num = GetUnLockNum();

        // For example, 3 of 7 parts shows （3/7） with full-width brackets.
        m_unLockNum.text = "（" + num.ToString() + "/" + vData.Quantity.ToString() + "）";

        // One unlocked part is enough to mark the whole entry as unlocked.
        bool unlock = num > 0;
        m_unLock.SetActive(unlock);
        m_lock.SetActive(!unlock);

        CItem itemData = new CItem();
        itemData.ItemId = vData.Icon;
        m_itemCtrl.ChangeItem(itemData, m_BitNum);
        m_itemCtrl.SetLock(!unlock);
    }

    public void SetSelect(bool active)
    {
        // Calls SetActive only when the state changes.
        if (active != m_select.activeSelf)
        {
            m_select.SetActive(active);
        }
    }

    /// <summary>
    /// Maps each listed part id to a slot type 0 to 6: four shared slots from ItemIdList and three
    /// job slots chosen by the player's MenPai index, with -1 skipping a slot. Dictionary.Add
    /// throws if one id fills two slots. A part counts when CollectSuitUILogic.IsUnlock accepts the
    /// id with its slot type.
    /// </summary>
    private int GetUnLockNum()
    {
        m_suitItemsDict.Clear();
        m_unlockItemList.Clear();

        if (m_data.ItemIdList[0] != -1)//传家
        {
            m_suitItemsDict.Add(m_data.ItemIdList[0], 0);
        }
        if (m_data.ItemIdList[1] != -1)//头饰
        {
            m_suitItemsDict.Add(m_data.ItemIdList[1], 1);
        }
        if (m_data.ItemIdList[2] != -1)//手饰
        {
            m_suitItemsDict.Add(m_data.ItemIdList[2], 2);
        }
        if (m_data.ItemIdList[3] != -1)//衣服
        {
            m_suitItemsDict.Add(m_data.ItemIdList[3], 3);
        }

        int tabDataIndex = CollectSuitUILogic.GetTabDataIndexByMenPai();//主角门派

        if (m_data.MenPaiHairList[tabDataIndex] != -1)//门派发饰
        {
            m_suitItemsDict.Add(m_data.MenPaiHairList[tabDataIndex], 4);
        }
        if (m_data.MenPaiClothesList[tabDataIndex] != -1)//门派衣服
        {
            m_suitItemsDict.Add(m_data.MenPaiClothesList[tabDataIndex], 5);
        }
        if (m_data.MenPaiWeaponList[tabDataIndex] != -1)//门派武器
        {
            m_suitItemsDict.Add(m_data.MenPaiWeaponList[tabDataIndex], 6);
        }

        List<int> searchItemKeyList = new List<int>(m_suitItemsDict.Keys);
        for (int i = 0; i < searchItemKeyList.Count; i++)
        {
            if (CollectSuitUILogic.IsUnlock(searchItemKeyList[i], m_suitItemsDict[searchItemKeyList[i]]))
            {
                m_unlockItemList.Add(searchItemKeyList[i]);
            }
        }

        return m_unlockItemList.Count;
    }

    //主要影响红点显示
    public void CheckRedPoint()
    {
        // Only the first saved record for this suit is checked. A SuitID below 0 means no tier
        // claimed, so tier BaseID * 100 + 1 is checked (base 7 gives 701); otherwise SuitID + 1
        // (703 gives 704). The dot shows when unlocked parts reach that tier's Quantity; a missing
        // tier row or record leaves it hidden.
        bool showRedPoint = false;
        for (int i = 0; i < CollectSuitData.Count; i++)
        {
            if (CollectSuitData[i].BaseID == m_data.ID)
            {
                int askAttrId;
                if (CollectSuitData[i].SuitID < 0)//收藏夹未领取过的
                {
                    askAttrId = CollectSuitData[i].BaseID * 100 + 1;

                    Tab_TaoZhuangAttr attr = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(askAttrId);

                    if (attr != null && m_unlockItemList.Count >= attr.Quantity)
                    {
                        showRedPoint = true;
                    }

                    break;
                }
                else
                {
                    askAttrId = CollectSuitData[i].SuitID + 1;
                    Tab_TaoZhuangAttr attr = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(askAttrId);
                    
                    if (attr != null && m_unlockItemList.Count >= attr.Quantity)
                    {
                        showRedPoint = true;
                    }

                    break;
                }
            }
        }

        m_redPoint.SetActive(showRedPoint);
    }
}
