/*
 * A numeric keypad: the digit buttons build a number in Num, and the clear button drops its last
 * digit. Each change of Num is broadcast as an int event, Event_ChoseNumBoard when no page label
 * is set and Event_NumBoardForPage otherwise. m_Flag tracks whether the next digit appends to the
 * current number or replaces it.
 */
using UnityEngine;

public class NumBoardUI : ComponentBase
{
    private UILabel m_Label;
    private UILabel m_PageLabel;

    public UILabel mLabel
    {
        get { return m_Label; }
        set { m_Label = value; }
    }

    /// <summary>
    /// When m_Flag is false, the next digit starts a new number; the setter and OnNumberBtnClick
    /// both clear it.
    /// </summary>
    private int m_Num = 1;
    private int m_MaxNum = 99;
    private int m_MixNum = 0; //最小值
    private bool m_Flag = false;

    /// <summary>
    /// The setter raises values below the minimum up to it and clears m_Flag, then fires the change
    /// event through UpdateLabel. With a minimum of 1, setting 0 stores 1.
    /// </summary>
    public int Num
    {
        get { return m_Num; }
        set
        {
            m_Num = value;
            if (m_Num < this.m_MixNum)
            {
                this.m_Num = this.m_MixNum;
                this.m_Flag = false;
            }

            UpdateLabel();
        }
    }

    public override void Awake()
    {
        var attrList = GetAttrList();
        // Buttons 0 to 8 enter digits 1 to 9, button 9 enters 0, button 10 drops a digit and
        // button 11 closes the board; an optional button 12 also closes it.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnOneBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnTowBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnThreeBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnFourBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnFiveBtnClick));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnSixBtnClick));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnSevenBtnClick));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnEightBtnClick));
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnNineBtnClick));
        attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnZeroBtnClick));
        attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnClearBtnClick));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnCloseBtnClick));
        if (attrList.m_lstUIButton.Count >= 13)
        {
            attrList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnCloseBtnClick));
        }

        OnEnable();
    }

    private void OnNumberBtnClick(int num)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        int old = 0;
        // If the label text no longer equals Num, typing restarts from the new digit instead of
        // appending to it. Text that is not a number parses as 0.
        int.TryParse(this.m_Label.text, out old);
        if (this.Num != old)
        {
            this.m_Flag = false;
        }

        if (!this.m_Flag)
        {
            this.m_Flag = true;
            this.Num = num;
        }
        else
        {
            // Appends the digit: with Num at 12, pressing 3 gives 123.
            this.Num = this.Num * 10 + num;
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

    public void OnClearBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Integer division drops the last digit, so 123 becomes 12 and 7 becomes 0. The follow-up
        // assignment of 0 runs the setter, and so the event, a second time.
        this.Num = this.Num / 10;
        if (this.Num == 0)
        {
            this.Num = 0;
        }
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        gameObject.SetActive(false);
    }

    public void SetMaxMinNum(int max, int min)
    {
        m_MaxNum = max;
        m_MixNum = min;
    }

    /// <summary>
    /// In keypad mode, values over 999999 are cut by assigning 999999. That assignment re-enters
    /// the setter and fires the event with the capped value, then returns here without firing the
    /// larger value. Page mode has no cap and does not fire for 0. Nothing fires while m_Label is
    /// null.
    /// </summary>
    private void UpdateLabel()
    {
        if (m_Label != null)
        {
            if (m_PageLabel == null)
            {
                if (Num > 999999)
                {
                    Num = 999999;
                    return;
                }

                CEventManager.Instance.FireEvent<int>(EEventType.Event_ChoseNumBoard,
                    Num);
            }
            else
            {
                if (Num != 0)
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_NumBoardForPage,
                        Num);
            }
        }
    }
}
