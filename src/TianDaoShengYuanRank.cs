/*
 * Shows the top-five player names and per-rank rewards for one stage when the rank event arrives
 * with a stage index. Names come from the player data pool's rank list at position index - 1 and
 * are padded with a placeholder string. Each of the five rank rows shows up to two reward items
 * from its reward table row. Widgets are gathered once, on the first event.
 */
using System.Collections.Generic;
using System.Linq;
using Games.Item;
using Garrevex;
using UnityEngine;

public class TianDaoShengYuanRank : ComponentBase
{
    private List<UILabel> m_LabelList;

    private UILabel m_MiaoSuLabel;

    private List<GameObject> m_GameObjectList;

    private UICommonTitle m_ComTitle;

    private int bitNum;

    private AttributeList list;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TianDaoShengYuanRank, Init);
    }

    /// <summary>
    /// Both lists are created only in InitAttr, so they may still be null when closing before any
    /// Init event.
    /// </summary>
    public override void OnDestroy()
    {
        m_LabelList?.Clear();
        m_MiaoSuLabel = null;
        m_GameObjectList?.Clear();
        OnDisable();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TianDaoShengYuanRank, Init);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(375);
    }

    private void InitAttr()
    {
        if (!(list != null))
        {
            list = GetAttrList();
            m_LabelList = new List<UILabel>();
            m_LabelList.AddRange(list.m_lstLabel);
            // The last label is dropped from the copy; the first five entries of m_LabelList are
            // used for names.
            m_LabelList.Remove(list.m_lstLabel[list.m_lstLabel.Count - 1]);
            m_GameObjectList = new List<GameObject>();
            m_GameObjectList.AddRange(list.m_lstGameObj);
            m_MiaoSuLabel = list.m_lstLabel[5];
            m_ComTitle = this.CheckAndAddComp<UICommonTitle>(m_GameObjectList[5]);
            m_ComTitle.Init(375, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        }
    }

    public void Init(int nIndex)
    {
        InitAttr();
        // ElementAtOrDefault gives null when the index is out of range, which leaves every slot
        // showing the placeholder.
        WELTATROTianDaoShengYuanRank weltaTroTianDaoShengYuanRank = GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank.ElementAtOrDefault(nIndex - 1);
        int num = 0;
        // num carries over into the next loop, so names fill slots from 0 and the placeholder
        // fills the rest up to 5.
        for (num = 0; weltaTroTianDaoShengYuanRank != null && num < weltaTroTianDaoShengYuanRank.PlayerGuid.Count && num < 5; num++)
        {
            m_LabelList[num].text = weltaTroTianDaoShengYuanRank.PlayerName[num];
        }
        for (; num < 5; num++)
        {
            m_LabelList[num].text = StrDictionary.GetClientDictionaryString(1671033);
        }
        for (int i = 0; i < 5; i++)
        {
            // Rank i+1 of stage nIndex reads row (nIndex-1)*100 + i + 1; for example, stage 2 uses
            // rows 101 to 105, while the drop box reads slot 6.
            Tab_TianDaoShengYuanReward dataById = DataInstance<Tab_TianDaoShengYuanReward>.Instance.GetDataById((nIndex - 1) * 100 + i + 1);
            if (dataById == null)
            {
                LogModule.ErrorLog("TianDaoSHengYuanTab Error: Id =" + ((nIndex - 1) * 100 + i + 1).ToString());
                continue;
            }
            // Each rank row has a child Grid whose item slots are named by their index.
            Transform transform = m_GameObjectList[i].transform.Find("Grid/");
            for (int j = 0; j < dataById.ItemIDList.Count; j++)
            {
                if (dataById.ItemIDList[j] > 0)
                {
                    // Only slots 0 and 1 are filled. A positive ID at index 2 or later ends the
                    // loop, while non-positive IDs are skipped without hiding their slot.
                    if (j >= 2)
                    {
                        break;
                    }
                    CItem cItem = new CItem();
                    cItem.ItemId = dataById.ItemIDList[j];
                    cItem.ItemCount = dataById.ItemNumList[j];
                    cItem.BindFlag = true;
                    UIItemCtrl cComp = this.CheckAndAddComp<UIItemCtrl>(transform.Find(j.ToString()).gameObject);
                    cComp.ChangeItem(cItem, bitNum);
                    cComp.gameObject.SetActive(value: true);
                    cComp.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
            transform.GetComponent<UIGrid>().Reposition();
        }
        m_MiaoSuLabel.text = StrDictionary.GetClientDictionaryString(190002);
    }
}
