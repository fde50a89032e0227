using UnityEngine;

/// <summary>
/// The wedding bar in the middle of the main UI, shown while the player is in the wedding scene.
/// </summary>
public class CenterMarryUI : ComponentBase
{
    /// <summary>Shows the bar's content (its first child).</summary>
    public void InItPanel()
    {
        if (transform.childCount > 0)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>Puts the bar at the middle of its anchor.</summary>
    public void InitCenterMarryPos()
    {
        transform.localPosition = Vector3.zero;
    }
}
