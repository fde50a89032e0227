/*
 * Numeric keypad for entering a points amount. Init sets the prompt, the shown maximum and the
 * limits. Key presses append digits to mbuyNumInput and copy the result into the input label.
 * Backspace and submit read the label's text, and submit checks it before firing
 * Event_WorldCupKeyboardSubmit.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class WorldCupKeyboard : ComponentBase {

    UILabel m_InfoLabel;

    UILabel m_InputLabel;

    UILabel m_MaxCreditLabel;

    private int OnClickItemNum = -1;

    string mbuyNumInput;        //输入的数字

    int m_CurrentBetPoint = 0;

    int m_CreditLimit = 0;

    int m_MaxCredit = 0;

    public override void Awake()
    {
        InitInspector();
    }

    void InitInspector()
    {
        AttributeList al = transform.GetComponent<AttributeList>();
        List<GameObject> objs = al.m_lstGameObj;
        List<UILabel> labels = al.m_lstLabel;

        m_InfoLabel = labels[0];
        m_InputLabel = labels[1];
        m_MaxCreditLabel = labels[2];
    }

    /// <summary>
    /// Must run after Awake, since it writes to the labels InitInspector fetched. isFirst only
    /// picks which prompt string is shown.
    /// </summary>
    public void Init(bool isFirst, int maxCredit, int limit, int current)
    {
        if (isFirst)
            m_InfoLabel.text = StrDictionary.GetClientDictionaryString(1663038);
        else
            m_InfoLabel.text = StrDictionary.GetClientDictionaryString(1663039);

        m_CreditLimit = limit;
        m_CurrentBetPoint = current;
        m_MaxCredit = maxCredit;
        m_MaxCreditLabel.text = StrDictionary.GetClientDictionaryString(1663040, m_MaxCredit);
    }

    //获取所输入框的果数值
    private void GetBuyKeyBoardNum(int clickedKeyNum)
    {
        string numStr = clickedKeyNum.ToString();
        // Appends the digit and clamps it. With limit 500, input "60" plus 7 makes 607, which
        // becomes "500". A limit of 0 or less turns any overflow into "1", and a result of 0 also
        // becomes "1", so the field never shows 0.
        string result = mbuyNumInput + numStr;
        if (int.Parse(result) > m_CreditLimit)
        {
            result = m_CreditLimit.ToString();
            if (m_CreditLimit <= 0)
            {
                result = "1";
            }
        }
        if (int.Parse(result) == 0)
        {
            result = "1";
        }
        mbuyNumInput = result;
        UpdateCreditLabel(result);
    }

    public void GetKeyboardNum(GameObject go)
    {
        string numStr = go.transform.Find("Label").GetComponent<UILabel>().text;
        OnClickItemNum = int.Parse(numStr);
        GetBuyKeyBoardNum(OnClickItemNum);
    }

    /// <summary>
    /// 退格
    /// </summary>
    public void BuyKeyBoardBack()
    {
        string lastcontent = m_InputLabel.text;
        // Drops the last digit by integer division, so 457 becomes 45. From a single digit the 0
        // is replaced by "1" and mbuyNumInput is cleared, so the next key press starts a fresh
        // number.
        lastcontent = (int.Parse(lastcontent) / 10).ToString();
        if (int.Parse(lastcontent) == 0)
        {
            lastcontent = "1";
            mbuyNumInput = null;
        }
        // Once cleared, mbuyNumInput stays null here, and only the label shows the shortened
        // value.
        if (mbuyNumInput != null)
        {
            mbuyNumInput = lastcontent;
        }
        UpdateCreditLabel(lastcontent);
    }

    /// <summary>
    /// 确定购买
    /// </summary>
    public void BuyKeyBoardSubmit()
    {
        int inputNum;
        // An empty or non-numeric label does nothing.
        if ((!string.IsNullOrEmpty(m_InputLabel.text)) && (int.TryParse(m_InputLabel.text, out inputNum)))
        {
            // An amount under 100 is refused when the limit is 0 or less, or when the current bet
            // is under 100. Otherwise, and for any amount of 100 or more, the number is broadcast.
            if (inputNum < 100)
            {
                if (m_CreditLimit <= 0)
                {
                    MessageTipManager.ShowTips(13513);
                    return;
                }
                if (m_CurrentBetPoint < 100)
                {
                    MessageTipManager.ShowTips(1663041);
                    return;
                }
            }
            
            CEventManager.Instance.FireEvent(EEventType.Event_WorldCupKeyboardSubmit, inputNum);
        }
    }

    public void BuyKeyBoardMashOnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupKeyboardMaskClick);
    }

    private void UpdateCreditLabel(string result)
    {
        m_InputLabel.text = result;
    }
}
