using Garrevex;
using UnityEngine;

/// <summary>
/// Help bubble beside a highlighted row of the mission short-cut list. It shows one of its styles
/// (by EHelpState) with a guide text and follows the row it was opened for.
/// </summary>
public class MissionHelpItem : ComponentBase
{
    public enum EHelpState
    {
        SubMissionDict = 0,     //任务图鉴
        SubMissionField = 1,    //主线/野外任务
        SubMissionJiYuan = 2,   //机缘任务
        Arrow = 3,              //箭头
    }

    private GameObject[] m_StateRoots;
    private UILabel[] m_StateLabels;

    private MissionShortCutItem m_TargetItem;

    public override void Awake()
    {
        // Objects 0 to 3 of the AttributeList are the roots of the styles, in EHelpState order;
        // labels 0 to 2 are the texts of the three text styles (the arrow has none).
        AttributeList attr = GetAttrList();
        int count = (int)EHelpState.Arrow + 1;
        m_StateRoots = new GameObject[count];
        m_StateLabels = new UILabel[count];
        for (int i = 0; i < count; i++)
        {
            m_StateRoots[i] = attr.m_lstGameObj[i];
            if (i != (int)EHelpState.Arrow)
            {
                m_StateLabels[i] = attr.m_lstLabel[i];
            }
        }
    }

    public void Init(MissionShortCutItem item, EHelpState state, int strId)
    {
        m_TargetItem = item;

        for (int i = 0; i < m_StateRoots.Length; i++)
        {
            if (m_StateRoots[i] != null)
            {
                m_StateRoots[i].SetActive(i == (int)state);
            }
        }

        UILabel label = m_StateLabels[(int)state];
        if (label != null && state != EHelpState.Arrow && strId >= 0)
        {
            label.text = StrDictionary.GetClientDictionaryString(strId);
        }

        Show();
    }

    public void Show()
    {
        // Nothing to point at before Init, or after the row has gone.
        if (m_TargetItem == null || m_TargetItem.gameObject == null || !m_TargetItem.gameObject.activeInHierarchy)
        {
            return;
        }
        gameObject.SetActive(true);
        Reposition();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves the bubble to the height of its row, which moves when the list scrolls or is laid out
    /// again.
    /// </summary>
    public void Reposition()
    {
        if (m_TargetItem == null || m_TargetItem.transform == null)
        {
            return;
        }
        Vector3 pos = transform.position;
        pos.y = m_TargetItem.transform.position.y;
        transform.position = pos;
    }
}
