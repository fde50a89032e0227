/*
 * Fills the arena record list when the panel wakes. It copies
 * PlayerDataPool.OfflineCompetionRecordList and reverses it so the last entry is shown first. Each
 * record is written into a pooled row cloned from m_notice_item under m_grid, using a dictionary
 * string chosen by whether the main player was the Challenger and by Winner. Spare rows are hidden
 * and the UIGrid is repositioned.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfflineCompetitionRecordPanel : ComponentBase
{
    /// <summary>
    /// Row pool that grows as needed and never shrinks; row i shows record i of the reversed list.
    /// </summary>
    private List<GameObject> recordObjList = new List<GameObject>();
    private UICommonTitle m_title;
    private GameObject m_notice_item;
    private GameObject m_grid;

    void InitInspector()
    {
        List<GameObject> gameobject_arr = GetAttrList().m_lstGameObj;

        m_title = this.CheckAndAddComp<UICommonTitle>(gameobject_arr[0]);
        m_title.Init(849, true, false, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        m_notice_item = gameobject_arr[1];
        m_grid = gameobject_arr[2];
    }

    public override void Awake()
    {
        InitInspector();
        UpdateRecord();
    }

    void UpdateRecord()
    {
        // The records are copied into a new list so that Reverse does not reorder the pool's own
        // list.
        List<Garrevex.WELTATROArenaRecord> recordList = new List<Garrevex.WELTATROArenaRecord>();
        recordList.Clear();
        recordList.AddRange(GameManager.gameManager.PlayerDataPool.OfflineCompetionRecordList);
        if (recordList != null)
        {
            recordList.Reverse();
            for (int i = 0; i < recordList.Count; ++i)
            {
                GameObject obj = null;
                if (i < recordObjList.Count)
                {
                    obj = recordObjList[i];
                }
                else
                {
                    obj = NGUITools.AddChild(m_grid.gameObject, m_notice_item);
                    recordObjList.Add(obj);
                }

                obj.SetActive(true);
                // The background is shown on even rows only, giving stripes on rows 0, 2, 4 and so
                // on.
                obj.transform.Find("Bg").gameObject.SetActive(i % 2 == 0);

                UILabel lable = obj.GetComponentInChildren<UILabel>();
                // When the main player is the Challenger, the text names the Defender and uses the
                // Challenger's Rank. Otherwise it names the Challenger and uses the Defender's
                // Rank.
                if (recordList[i].Challenger.Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                {
                    // A Winner outside 0 to 2 leaves whatever text a reused row held before.
                    switch (recordList[i].Winner)
                    {
                        case 0:
                            lable.text = StrDictionary.GetClientDictionaryString(71431, recordList[i].Defender.Name, recordList[i].Challenger.Rank);
                            break;
                        case 1:
                            lable.text = StrDictionary.GetClientDictionaryString(71430, recordList[i].Defender.Name, recordList[i].Challenger.Rank);
                            break;
                        case 2:
                            lable.text = StrDictionary.GetClientDictionaryString(71435, recordList[i].Defender.Name);
                            break;
                    }
                }
                else
                {
                    switch (recordList[i].Winner)
                    {
                        case 0:
                            lable.text = StrDictionary.GetClientDictionaryString(71432, recordList[i].Challenger.Name, recordList[i].Defender.Rank);
                            break;
                        case 1:
                            lable.text = StrDictionary.GetClientDictionaryString(71433, recordList[i].Challenger.Name, recordList[i].Defender.Rank);
                            break;
                        case 2:
                            lable.text = StrDictionary.GetClientDictionaryString(71436, recordList[i].Challenger.Name);
                            break;
                    }
                }
            }

            // For example, with 10 pooled rows and 7 records, rows 7 to 9 are hidden.
            for (int i = recordList.Count; i < recordObjList.Count; ++i)
            {
                recordObjList[i].SetActive(false);
            }

            m_grid.GetComponent<UIGrid>().Reposition();
        }
    }
}
