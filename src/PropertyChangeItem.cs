/*
 * Shows one floating line for an attribute or experience change, using either the Plus or the
 * Minus child group. Init records the start time, delay and stagger index, and ItemUpdate, called
 * repeatedly from outside with a stagger step, activates the item after the delay and starts its
 * fade and move tweens afterwards. Init_Exp and Init_YuanShenExp rewrite the plus group only when
 * the amount or rate changed. RecycleExpGameObj hands the item back to its PropertyChangeLogic.
 */
using Garrevex;
using System;
using System.Text;
using UnityEngine;

public class PropertyChangeItem : ComponentBase
{
    public UILabel m_plusSymbolLabel;
    public UILabel m_plusNameLabel;
    public UILabel m_plusValueLabel;

    public UILabel m_minusSymbolLabel;
    public UILabel m_minusNameLabel;
    public UILabel m_minusValueLabel;
    private GameObject m_plusObj;
    private GameObject m_minusObj;

    public bool m_bIsMoving;
    public PropertyChangeLogic Logic;
    TweenAlpha m_TweenAlpha;
    TweenPosition m_TweenPos;

    private float m_Time;
    private bool bPlay;

    private int Index;

    //显示动画/音效延靠
    private float m_fDelayTime;
    private bool bShow;

    /// <summary>
    /// -1 means nothing has been shown yet, so the first call also sets the symbol and name labels.
    /// </summary>
    private long m_nLastExp = -1;
    private long m_nLastYuanShenExp = -1;
    private float m_nLastExpRate;
    private float m_nLastYuanShenExpRate;

    StringBuilder sb = new StringBuilder();
    public override void Awake()
    {
        m_plusObj = transform.Find("Plus").gameObject;
        m_minusObj = transform.Find("Minus").gameObject;
        Transform plusObj = transform.Find("Plus");
        Transform minusObj = transform.Find("Minus");
        m_plusSymbolLabel = plusObj.Find("SymbolLabel").GetComponent<UILabel>();
        m_plusNameLabel = plusObj.Find("NameLabel").GetComponent<UILabel>();
        m_plusValueLabel = plusObj.Find("ValueLabel").GetComponent<UILabel>();

        m_minusSymbolLabel = minusObj.Find("SymbolLabel").GetComponent<UILabel>();
        m_minusNameLabel = minusObj.Find("NameLabel").GetComponent<UILabel>();
        m_minusValueLabel = minusObj.Find("ValueLabel").GetComponent<UILabel>();
        m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
        m_TweenPos = gameObject.GetComponent<TweenPosition>();
    }

    /// <summary>
    /// Example: with delay 1, Index 2 and n 0.1, the item appears once more than 1 s has passed
    /// since Init and starts its tweens after 1.7 s. bShow and bPlay make each step happen once per
    /// Init.
    /// </summary>
    public void ItemUpdate(float n)
    {
        if (!m_bIsMoving)
        {
            return;
        }
        if (Time.time - m_Time > m_fDelayTime && !bShow)
        {
            bShow = true;
            gameObject.SetActive(true);
        }
        if (bShow && Time.time - m_Time > m_fDelayTime + 0.5f + Index * n && !bPlay)
        {
            bPlay = true;
            m_TweenAlpha.enabled = true;
            m_TweenAlpha.PlayForward();
            m_TweenPos.enabled = true;
            m_TweenPos.PlayForward();
        }
    }

    public void Init(int nPropertyId, long nValue, int nIndex, float fDelayTime)
    {
        m_Time = Time.time;
        m_bIsMoving = true;
        bPlay = false;
        bShow = false;
        Index = nIndex;

        m_fDelayTime = fDelayTime;

        // A zero value takes the minus branch, and property 55 swaps the sign shown in either
        // branch.
        if (nValue > 0)
        {
            m_plusObj.SetActive(true);
            m_minusObj.SetActive(false);

            m_plusSymbolLabel.text = "+";
            if (nPropertyId == 55)
            {
                m_plusSymbolLabel.text = "-";
            }

            m_plusNameLabel.text = StrDictionary.GetClientDictionaryString(nPropertyId);
            m_plusValueLabel.text = UIManager.GetAttrValueTxt(Math.Abs(nValue), (EPropertyType)nPropertyId);
            // Places the value label the name label's width plus 5 to the right of the name
            // label's position, so a 60 wide name puts it 65 to the right.
            m_plusValueLabel.transform.localPosition = m_plusNameLabel.transform.localPosition + new Vector3(m_plusNameLabel.width + 5, 0);
        }
        else
        {
            m_plusObj.SetActive(false);
            m_minusObj.SetActive(true);

            m_minusSymbolLabel.text = "-";
            if (nPropertyId == 55)
            {
                m_minusSymbolLabel.text = "+";
            }


            m_minusNameLabel.text = StrDictionary.GetClientDictionaryString(nPropertyId);
            m_minusValueLabel.text = UIManager.GetAttrValueTxt(Math.Abs(nValue), (EPropertyType)nPropertyId);
            m_minusValueLabel.transform.localPosition = m_minusNameLabel.transform.localPosition + new Vector3(m_minusNameLabel.width + 5, 0);
        }
    }
    public void Init_Exp(long nExp)
    {
        // Skips the update when both the amount and ExpRate match what is already shown.
        if (m_nLastExp == nExp && m_nLastExpRate == GameManager.Instance.PlayerDataPool.ExpRate)
        {
            return;
        }
        m_plusObj.SetActive(true);
        m_minusObj.SetActive(false);
        if (m_nLastExp == -1)
        {
            m_plusSymbolLabel.text = string.Empty;
            m_plusNameLabel.text = StrDictionary.GetClientDictionaryString(1662305);
        }
        m_plusValueLabel.text = nExp.ToString();
        if (GameManager.Instance.PlayerDataPool.ExpRate > 1)
        {
            // ExpRate is a multiplier: 1.5 adds " (+50%)".
            m_plusValueLabel.text += string.Format(" (+{0:N0}%)", (GameManager.Instance.PlayerDataPool.ExpRate - 1) * 100);
        }
        m_nLastExp = nExp;
        m_nLastExpRate = GameManager.Instance.PlayerDataPool.ExpRate;
    }

    public void Init_YuanShenExp(long nExp, int type)
    {
        if (m_nLastYuanShenExp == nExp && m_nLastYuanShenExpRate == GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate)
        {
            return;
        }
        m_plusObj.SetActive(true);
        m_minusObj.SetActive(false);
        if (m_nLastYuanShenExp == -1)
        {
            m_plusSymbolLabel.text = string.Empty;
            m_plusNameLabel.text = StrDictionary.GetClientDictionaryString(194006);
        }
        m_plusValueLabel.text = nExp.ToString();
        if (GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate > 1)
        {
            // Only types 6, 1 and 3 show the bonus, and the rate is divided by 100 here rather
            // than reduced by 1 as in Init_Exp.
            if (type == 6 || type == 1 || type == 3)
            {
                m_plusValueLabel.text += string.Format(" (+{0:N0}%)", GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate / 100);
            }
        }

        m_nLastYuanShenExp = nExp;
        m_nLastYuanShenExpRate = GameManager.Instance.PlayerDataPool.AttrData.YuanShenAddExpRate;
    }

    /// <summary>
    /// 回收PropertyChangeItem
    /// </summary>
    public void RecycleExpGameObj()
    {
        // Without a Logic owner, the item is not handed back anywhere.
        if (Logic != null)
        {
            Logic.RecycleItem(this);
        }
    }
}
