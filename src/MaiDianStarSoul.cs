/*
 * Holds a list of integer ids, created empty and replaceable through SelectId.
 */
using System.Collections.Generic;

public class MaiDianStarSoul 
{
    private List<int> m_SelectId;

    public List<int> SelectId
    {
        get { return m_SelectId; }
        set { m_SelectId = value; }
    }

    public MaiDianStarSoul()
    {
        m_SelectId = new List<int>();
    }
}
