using Garrevex;
using UnityEngine;

/// <summary>
/// One floor cell of the JuLing tower list: the floor's number and name, marked cleared for floors
/// below the next floor to challenge and current for that floor.
/// </summary>
public class JuLingCSitem : ComponentBase
{
    private UILabel m_NumLabel;
    private UILabel m_NameLabel;
    private GameObject m_PassedObj;
    private GameObject m_CurrentObj;

    public override void Awake()
    {
        m_NumLabel = transform.Find("Num").GetComponent<UILabel>();
        m_NameLabel = transform.Find("Name").GetComponent<UILabel>();
        m_PassedObj = transform.Find("Passed").gameObject;
        m_CurrentObj = transform.Find("Current").gameObject;
    }

    /// <summary>
    /// nId is the floor's base id (tower * 1000 + floor), nNextId the base id of the next floor
    /// to challenge in the same tower.
    /// </summary>
    public void InitItem(int nId, int nNextId)
    {
        m_NumLabel.text = (nId % 1000).ToString();
        Tab_JuLingCSbase tab = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(nId);
        m_NameLabel.text = tab != null ? tab.CSName : string.Empty;
        m_PassedObj.SetActive(nId < nNextId);
        m_CurrentObj.SetActive(nId == nNextId);
    }
}
