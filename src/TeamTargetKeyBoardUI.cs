/*
 * Drives a numeric keypad that edits one integer and shows it in an attached label. Awake binds
 * thirteen buttons by list position. Digit presses build the value, Clear drops its last digit,
 * and OK or Close report through the delegate set by SetDel before hiding the object. Init
 * supplies the label and SetMaxMinNum the range and starting value; until Init runs, no label is
 * updated. m_Level holds the value, m_Flag decides whether the next digit replaces it or is
 * appended, and -1 marks an emptied entry. Each change made through the Level setter refreshes the
 * label as either a formatted level string or a plain count.
 */
using UnityEngine;

public class TeamTargetKeyBoardUI : ComponentBase
{
    public enum NumType
    {
        LevelNum,
        CountNum
    }

    public delegate void OnEndDel(int nLevel);

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        // Button list slots 0 to 8 are the digits one to nine, slot 9 is zero, 10 clears, 11
        // confirms and 12 closes, so the list needs at least thirteen entries.
        m_Btn1 = attrList.m_lstUIButton[0];
        m_Btn1.onClick.Add(new EventDelegate(OnOneBtnClick));
        m_Btn2 = attrList.m_lstUIButton[1];
        m_Btn2.onClick.Add(new EventDelegate(OnTowBtnClick));
        m_Btn3 = attrList.m_lstUIButton[2];
        m_Btn3.onClick.Add(new EventDelegate(OnThreeBtnClick));
        m_Btn4 = attrList.m_lstUIButton[3];
        m_Btn4.onClick.Add(new EventDelegate(OnFourBtnClick));
        m_Btn5 = attrList.m_lstUIButton[4];
        m_Btn5.onClick.Add(new EventDelegate(OnFiveBtnClick));
        m_Btn6 = attrList.m_lstUIButton[5];
        m_Btn6.onClick.Add(new EventDelegate(OnSixBtnClick));
        m_Btn7 = attrList.m_lstUIButton[6];
        m_Btn7.onClick.Add(new EventDelegate(OnSevenBtnClick));
        m_Btn8 = attrList.m_lstUIButton[7];
        m_Btn8.onClick.Add(new EventDelegate(OnEightBtnClick));
        m_Btn9 = attrList.m_lstUIButton[8];
        m_Btn9.onClick.Add(new EventDelegate(OnNineBtnClick));
        m_Btn = attrList.m_lstUIButton[9];
        m_Btn.onClick.Add(new EventDelegate(OnZeroBtnClick));
        m_BtnClear = attrList.m_lstUIButton[10];
        m_BtnClear.onClick.Add(new EventDelegate(OnClearBtnClick));
        m_BtnOk = attrList.m_lstUIButton[11];
        m_BtnOk.onClick.Add(new EventDelegate(OnOkBtnClicK));
        m_BtnClose = attrList.m_lstUIButton[12];
        m_BtnClose.onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public void Init(UILabel nShowNum, NumType CurType = NumType.LevelNum)
    {
        m_Label = nShowNum;
        m_CurNumType = CurType;
    }

    /// <summary>
    /// Only the upper bound is applied here; values below m_MinLevel, including 0, are kept until
    /// OK clamps them.
    /// </summary>
    public int Level
    {
        get => m_Level;
        set
        {
            m_Level = value;
            if (m_Level > m_MaxLevel)
            {
                m_Level = m_MaxLevel;
            }
            UpdateLabel();
        }
    }

    /// <summary>
    /// With m_Flag false (after SetMaxMinNum or an emptied entry) the digit replaces the value;
    /// otherwise it is appended. Example with max 600: 45 then 7 gives 457, then 9 gives 4579,
    /// which is clamped to 600.
    /// </summary>
    private void OnNumberBtnClick(int num)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // A value of -1 left by Clear forces the next digit to start a fresh number.
        if (m_Level < 0)
        {
            m_Flag = false;
        }
        if (!m_Flag)
        {
            m_Flag = true;
            Level = num;
        }
        else
        {
            Level = Level * 10 + num;
        }
    }

    public void OnOneBtnClick()
    {
        OnNumberBtnClick(1);
    }

    public void OnTowBtnClick()
    {
        OnNumberBtnClick(2);
    }

    public void OnThreeBtnClick()
    {
        OnNumberBtnClick(3);
    }

    public void OnFourBtnClick()
    {
        OnNumberBtnClick(4);
    }

    public void OnFiveBtnClick()
    {
        OnNumberBtnClick(5);
    }

    public void OnSixBtnClick()
    {
        OnNumberBtnClick(6);
    }

    public void OnSevenBtnClick()
    {
        OnNumberBtnClick(7);
    }

    public void OnEightBtnClick()
    {
        OnNumberBtnClick(8);
    }

    public void OnNineBtnClick()
    {
        OnNumberBtnClick(9);
    }

    public void OnZeroBtnClick()
    {
        OnNumberBtnClick(0);
    }

    /// <summary>
    /// Drops the last digit through the setter so the label refreshes: 45 becomes 4, then 0. That 0
    /// is then stored as -1 directly, without a label refresh, so further Clear presses do nothing.
    /// </summary>
    public void OnClearBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (m_Level >= 0)
        {
            Level /= 10;
            if (m_Level == 0)
            {
                m_Level = -1;
            }
        }
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Reports -1 instead of the current value.
        OnEnd?.Invoke(-1);
        gameObject.SetActive(value: false);
    }

    public void OnOkBtnClicK()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The value is clamped into m_MinLevel..m_MaxLevel only here, so the delegate gets an
        // in-range value; for example, -1 from an emptied entry becomes the minimum.
        if (m_Level < m_MinLevel)
        {
            m_Level = m_MinLevel;
        }
        if (m_Level > m_MaxLevel)
        {
            m_Level = m_MaxLevel;
        }
        OnEnd?.Invoke(m_Level);
        gameObject.SetActive(value: false);
    }

    /// <summary>
    /// Writes m_Level directly, so the label is not refreshed, and clears m_Flag so the first digit
    /// typed replaces nCurLevel.
    /// </summary>
    public void SetMaxMinNum(int nMinLevel, int nMaxLevel, int nCurLevel)
    {
        m_Level = nCurLevel;
        m_MinLevel = nMinLevel;
        m_MaxLevel = nMaxLevel;
        m_Flag = false;
    }

    public void SetDel(OnEndDel onEndDel)
    {
        OnEnd = onEndDel;
    }

    private void UpdateLabel()
    {
        if (m_Label != null)
        {
            switch (m_CurNumType)
            {
                case NumType.LevelNum:
                    {
                        // Zero or negative values show an empty label.
                        string clientDictionaryString = m_Level <= 0 ? "" : StrDictionary.GetClientDictionaryString(1672035, m_Level);
                        UIManager.SetLabel(m_Label, clientDictionaryString);
                        break;
                    }
                case NumType.CountNum:
                    {
                        // Zero or negative values show the minimum instead. The event carries the
                        // number parsed back from the label text, so it matches what is displayed.
                        string content = m_Level <= 0 ? m_MinLevel.ToString() : m_Level.ToString();
                        UIManager.SetLabel(m_Label, content);
                        CEventManager.Instance.FireEvent(EEventType.Event_KeyBoardValueChange, int.Parse(m_Label.text));
                        break;
                    }
            }
        }
    }

    private UILabel m_Label;

    private NumType m_CurNumType;

    private int m_Level = 1;

    private int m_MaxLevel = 600;

    private int m_MinLevel = 1;

    /// <summary>
    /// False means the next digit starts a new number rather than being appended.
    /// </summary>
    private bool m_Flag;

    private OnEndDel OnEnd;

    private UIButton m_Btn;

    private UIButton m_Btn1;

    private UIButton m_Btn2;

    private UIButton m_Btn3;

    private UIButton m_Btn4;

    private UIButton m_Btn5;

    private UIButton m_Btn6;

    private UIButton m_Btn7;

    private UIButton m_Btn8;

    private UIButton m_Btn9;

    private UIButton m_BtnClear;

    private UIButton m_BtnOk;

    private UIButton m_BtnClose;
}
