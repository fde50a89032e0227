/*
 * Presents one fill-in survey question that shows either a long or a short text input, with only
 * one of them active at a time. Init picks the variant, sets the title from the dictionary and
 * clears both inputs. GetContent, ClearContent and CancleFocus then act only on the active input.
 * Selecting an input plays a sound and fires a survey event carrying this item, and both change
 * handlers strip newlines and spaces from the typed text.
 */
using System;
using UnityEngine;
using Games.Item;

public class SurveyGapFillItem : ComponentBase
{
    private GameObject m_LengthObj;
    private GameObject m_ShortObj;
    private UILabel m_Title;
    private ChatUIInput m_LengthInput;
    private ChatUIInput m_ShortInput;
    private UILabel m_LengthLabel;
    private UILabel m_ShortLabel;
    private bool m_IsLength;
    private int m_TitleId;
    public override void Awake()
    {
        var attrimList = GetAttrList();
        m_LengthObj = attrimList.m_lstGameObj[0];
        m_ShortObj = attrimList.m_lstGameObj[1];
        m_Title = attrimList.m_lstGameObj[2].GetComponent<UILabel>();
        m_LengthInput = m_LengthObj.GetComponent<ChatUIInput>();
        m_ShortInput = m_ShortObj.GetComponent<ChatUIInput>();
        m_ShortLabel = m_ShortInput.label;
        m_LengthLabel = m_LengthInput.label;

        // Clearing onChange before adding leaves each input with exactly this one change handler.
        m_LengthInput.onChange.Clear();
        m_LengthInput.onChange.Add(new EventDelegate(OnLengthInputChange));

        m_ShortInput.onChange.Clear();
        m_ShortInput.onChange.Add(new EventDelegate(OnShortInputChange));

        UIEventListener.Get(m_LengthInput.gameObject).onSelect = OnInputSelect;
        UIEventListener.Get(m_ShortInput.gameObject).onSelect = OnInputSelect;
    }

    private void OnInputSelect(GameObject go, bool state)
    {
        // Deselection (state false) is ignored; only gaining focus plays the sound and fires the
        // event.
        if(state == false)
        {
            return;
        }
        //音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        CEventManager.Instance.FireEvent(EEventType.Event_SurveyInputSelect, this);
    }
    public void CancleFocus()
    {
        if (m_IsLength)
        {
            m_LengthInput.isSelected = false;
            return;
        }
        m_ShortInput.isSelected = false;
    }
    private string mInputStr = "";
    private void OnLengthInputChange()
    {
        // The value is captured before newlines are removed, and the early return compares that
        // captured value with mInputStr. Spaces are stripped only when the two differ.
        string str = m_LengthInput.value;
        if(m_LengthInput.value.Contains("\n"))
        {
            m_LengthInput.value = m_LengthInput.value.Replace("\n", "");
        }
        if (str.Equals(mInputStr))
        {
            return;
        }
        if(m_LengthInput.value.Contains(" "))
        {
            m_LengthInput.value = m_LengthInput.value.Replace(" ","");
        }
    }
    private void OnShortInputChange()
    {
        string str = m_ShortInput.value;
        if(m_ShortInput.value.Contains("\n"))
        {
            m_ShortInput.value = m_ShortInput.value.Replace("\n", "");
        }
        if (str.Equals(mInputStr))
        {
            return;
        }
        if (m_ShortInput.value.Contains(" "))
        {
            m_ShortInput.value = m_ShortInput.value.Replace(" ", "");
        }
    }
    public void ClearContent()
    {
        if(m_IsLength)
        {
            m_LengthInput.value = "";
            return;
        }
        m_ShortInput.value = "";
    }
    public void Init(int isLength,int titleId)
    {
        // Any isLength other than 1 selects the short input.
        m_IsLength = isLength == 1;
        if(m_IsLength)
        {
            m_LengthObj.SetActive(true);
            m_ShortObj.SetActive(false);
        }
        else
        {
            m_LengthObj.SetActive(false);
            m_ShortObj.SetActive(true);
        }
        m_Title.text = StrDictionary.GetClientDictionaryString(titleId);
        m_TitleId = titleId;
        // Both inputs are emptied, not just the visible one, so the hidden variant holds no
        // leftover text if a later Init switches to it.
        m_ShortInput.value = "";
        m_LengthInput.value = "";
    }

    public string GetContent()
    {
        if (m_IsLength)
        {
            return m_LengthInput.value;
        }
        return m_ShortInput.value;
    }


}
