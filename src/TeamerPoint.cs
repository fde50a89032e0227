/*
 * Minimap marker for a teammate that switches between a normal icon and a leader icon, found as
 * named children in Awake.
 */
using UnityEngine;

//组队地图小地图红色队友标志
public class TeamerPoint : ComponentBase
{
    public UISprite m_normalTeamerIcon;
    public UISprite m_leaderTeamerIcon;
    
    // Use this for initialization
    public override void Awake()
    {
        m_normalTeamerIcon = transform.Find("NormalTeamerIcon").GetComponent<UISprite>();
        m_leaderTeamerIcon = transform.Find("LeaderTeamerIcon").GetComponent<UISprite>();
    }
    
    public void ShowIcon(bool isLeader)
    {
        this.gameObject.SetActive(true);
        // Exactly one of the two icons is visible after each call.
        m_normalTeamerIcon.gameObject.SetActive(false == isLeader);
        m_leaderTeamerIcon.gameObject.SetActive(true == isLeader);
    }

    /// <summary>
    /// Returns the visible icon, checking the normal one first, or null when both are hidden, as
    /// after HideAllIcon.
    /// </summary>
    public UISprite GetOnShowIconSprite()
    {
        if(m_normalTeamerIcon.gameObject.activeSelf)
            return m_normalTeamerIcon;
        if (m_leaderTeamerIcon.gameObject.activeSelf)
            return m_leaderTeamerIcon;
        return null;
    }
    
    public void HideAllIcon()
    {
        // Hiding both children too means a later ShowIcon alone decides which icon
        // GetOnShowIconSprite returns.
        this.gameObject.SetActive(false);
        m_normalTeamerIcon.gameObject.SetActive(false);
        m_leaderTeamerIcon.gameObject.SetActive(false);
    }
}
