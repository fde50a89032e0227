using UnityEngine;
using Garrevex;

/// <summary>
/// One option button of the NPC dialogue; it keeps the dialogue section it stands for so the click
/// handler and the guide can read it back from the button.
/// </summary>
public class NpcSectionItem : ComponentBase
{
    private SectionItem m_SectionItem;

    public SectionItem SectionItem
    {
        get { return m_SectionItem; }
    }

    public void Init(SectionItem item)
    {
        m_SectionItem = item;
    }
}
