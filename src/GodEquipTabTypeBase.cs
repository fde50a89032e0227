/// <summary>
/// Gives tab components a reference to their parent god equip panel.
/// </summary>
public class GodEquipTabTypeBase : ComponentBase
{
    protected GodEquipPnael m_parentPanel;

    public void SetParent(GodEquipPnael parentPanel)
    {
        m_parentPanel = parentPanel;
    }
}
