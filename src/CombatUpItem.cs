/*
 * A selectable tab entry. InitItem wires its button once, using the cached AttributeList as the
 * guard, and sets the label from one of five dictionary strings chosen by index 0 to 4; any other
 * index leaves the label unchanged. InitItem must run before SetSelectFalse or SetSelectTrue,
 * because m_Select is assigned in InitInspector. Clicking an unselected entry plays a sound, fires
 * Event_SetCombatUpAllFalse, selects itself, and then fires Event_SwitctCombatUpPanel with its
 * index, which CombatUpAnalyzeLogic treats as a chapter ID.
 */
using Garrevex;
using UnityEngine;

public class CombatUpItem : ComponentBase
{
    private UILabel m_ItemName;
    private GameObject m_Select;
    private int m_Index;
    private AttributeList vScripy;

    private void InitInspector()
    {
        if (vScripy == null)
        {
            vScripy = transform.GetComponent<AttributeList>();
            var lstGameObj = vScripy.m_lstGameObj;
            m_ItemName = lstGameObj[0].GetComponent<UILabel>();
            m_Select = lstGameObj[1];
            vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
        }
    }

    public void InitItem(int nIndex)
    {
        InitInspector();
        m_Index = nIndex;
        switch (m_Index)
        {
            case 0:
                m_ItemName.text = StrDictionary.GetClientDictionaryString(1662224);
                break;
            case 1:
                m_ItemName.text = StrDictionary.GetClientDictionaryString(1662225);
                break;
            case 2:
                m_ItemName.text = StrDictionary.GetClientDictionaryString(1662226);
                break;
            case 3:
                m_ItemName.text = StrDictionary.GetClientDictionaryString(1662223);
                break;
            case 4:
                m_ItemName.text = StrDictionary.GetClientDictionaryString(1662227);
                break;
        }
    }

    public void SetSelectFalse()
    {
        m_Select.SetActive(false);
    }

    public void SetSelectTrue()
    {
        m_Select.SetActive(true);
    }

    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // An entry that is already selected only plays the sound.
        if (!m_Select.activeSelf)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetCombatUpAllFalse);
            SetSelectTrue();
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitctCombatUpPanel, m_Index);
        }
    }
}
