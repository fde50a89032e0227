/*
 * Tab button that swaps between selected and unselected objects, toggles a red point, and writes
 * its stored name into the label behind a colour tag.
 */
using UnityEngine;

public class ChongJiTabItem : ComponentBase {

    GameObject m_select = null;
    GameObject m_unSelect = null;
    GameObject m_redPoint = null;
    UILabel m_tabName = null;
    string m_name;

    private void InitInspector()
    {
        AttributeList vAttrList = GetAttrList();
        m_select = vAttrList.m_lstGameObj[0];
        m_unSelect = vAttrList.m_lstGameObj[1];
        m_tabName = vAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_redPoint = vAttrList.m_lstGameObj[3];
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

    /// <summary>
    /// The name is kept so SetSelectState can rebuild the label text on each change.
    /// </summary>
    public void Init(string name)
    {
        m_name = name;
        SetSelectState(false);
        SetRedPoint(false);
    }

    /// <summary>
    /// The NGUI colour tag in front of the name changes with the state; the pooled builder is
    /// recycled only after ToString has copied the text.
    /// </summary>
    public void SetSelectState(bool isSelect)
    {
        m_select.SetActive(isSelect);
        m_unSelect.SetActive(!isSelect);
        var strBuilder = MyStrBuilder.Get();
        if (isSelect)
        {
            strBuilder.Append("[523030]");
        }
        else
        {
            strBuilder.Append("[FFFFFF]");
        }
        m_tabName.effectStyle = UILabel.Effect.None;
        strBuilder.Append(m_name);
        var str = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        m_tabName.text = str;
    }

    public void SetRedPoint(bool isActive)
    {
        m_redPoint.SetActive(isActive);
    }
}
