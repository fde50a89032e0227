/*
 * Filter button for the PeiShi list. InitItem sets its label from its group (m_Type) and position,
 * and a click fires Event_OnPeiShiSiftUpdate with a group code and a filter value. Group 0 shows
 * table rows after a fixed entry at index 0, and any other group has six fixed entries at indices
 * 0-5.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class PeiShiSiftItem : ComponentBase
{
    private UILabel m_NameLabel;

    private Tab_PeiShiCompoundType m_Data;

    private int m_Type;
    private int m_Index;

    private void InitInspector()
    {
        AttributeList attr = GetAttrList();
        List<GameObject> objs = attr.m_lstGameObj;
        m_NameLabel = objs[0].GetComponent<UILabel>();

        UIButton btn = attr.m_lstUIButton[0];
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    /// <summary>
    /// Calls InitInspector on each call, and that clears the click list before adding, so repeated
    /// initialization keeps one handler. vData is read only for group 0 at an index above 0, so it
    /// may be null elsewhere.
    /// </summary>
    public void InitItem(int nType,int nIndex,Tab_PeiShiCompoundType vData)
    {
        this.InitInspector();

        this.m_Type = nType;
        this.m_Index = nIndex;

        this.m_Data = vData;

        if (nType == 0)
        {
            if (nIndex == 0)
            {
                m_NameLabel.text = (StrDictionary.GetClientDictionaryString(8118));
            }
            else
            {
                m_NameLabel.text = (vData.Name);
            }
        }
        else
        {
            // Indices outside 0-5 leave the label unchanged.
            switch (nIndex)
            {
                case 0:
                    m_NameLabel.text = StrDictionary.GetClientDictionaryString(8112);

                    break;
                case 1:
                    m_NameLabel.text = StrDictionary.GetClientDictionaryString(8113);

                    break;

                case 2:
                    m_NameLabel.text = StrDictionary.GetClientDictionaryString(8114);

                    break;

                case 3:
                    m_NameLabel.text = StrDictionary.GetClientDictionaryString(8115);

                    break;
                case 4:
                    m_NameLabel.text = StrDictionary.GetClientDictionaryString(8116);

                    break;
                case 5:
                    m_NameLabel.text = StrDictionary.GetClientDictionaryString(8117);

                    break;
                default:
                    break;

            }
        }
    }

    /// <summary>
    /// Group 0 sends (0, -1) for index 0 and (0, row ID) otherwise, and sends nothing when there is
    /// no row. Any non-zero group sends 1, not m_Type, with a fixed value per index: 0 gives -1, 1
    /// gives 5, 2 gives 4, 3 gives 3, 4 gives 2 and 5 gives 0, so index 2 sends (1, 4). Other
    /// indices send nothing.
    /// </summary>
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if(m_Type == 0)
        {
            if(m_Index == 0)
            {
                CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 0, -1);
            }
            else if(m_Data != null)
            {
                CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 0, m_Data.ID);
            }
        }
        else
        {
            switch (m_Index)
            {
                case 0:
                    CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 1, -1);
                    break;

                case 1:
                    CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 1,5);
                    break;

                case 2:
                    CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 1,4);
                    break;

                case 3:
                    CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 1,3);
                    break;

                case 4:
                    CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 1,2);
                    break;

                case 5:
                    CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, 1,0);
                    break;

                default:
                    break;
            }
        }
    }
}
