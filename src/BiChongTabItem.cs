/*
 * Drives one tab button of the BiChong panel: selected and unselected backgrounds, a colour-tagged
 * name label and a red point. Awake binds the four child objects from the attribute list, and Init
 * stores the name and resets both states to off.
 */
using System.Text;
using UnityEngine;
using Garrevex;

public class BiChongTabItem : ComponentBase
{
    GameObject m_select;
    GameObject m_unSelect;
    GameObject m_redPoint;
    UILabel m_tabName;
    string m_name;

    void InitInspector()
    {
        var list = GetAttrList().m_lstGameObj;
        m_select = list[0];
        m_unSelect = list[1];
        m_tabName = list[2].GetComponent<UILabel>();
        m_redPoint = list[3];
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
        
    }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public void Init(string name)
    {
        m_name = name;
        SetSelectState(false);
        SetRedPoint(false);
    }

    /// <summary>
    /// The label is rebuilt from an NGUI colour tag plus the stored name, using [523030] when
    /// selected and [FFFFFF] otherwise. The builder is returned to MyStrBuilder once its text has
    /// been taken.
    /// </summary>
    public void SetSelectState(bool isSelect)
    {
        m_select.SetActive(isSelect);
        m_unSelect.SetActive(!isSelect);
        StringBuilder text = MyStrBuilder.Get();
        if (isSelect)
        {
            text.Append("[523030]");
        }
        else
        {
            text.Append("[FFFFFF]");
        }
        m_tabName.effectStyle = UILabel.Effect.None;
        text.Append(m_name);
        string result = text.ToString();
        MyStrBuilder.Recycle(text);
        m_tabName.text = result;
        
    }

    public void SetRedPoint(bool isActive)
    {
        m_redPoint.SetActive(isActive);
    }
}
