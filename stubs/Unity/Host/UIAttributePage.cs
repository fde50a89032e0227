// Stand-in for the host project's tab group (UIAttributePage): remembers which of its column's tabs (page controls) is active; it sits on one of the tabs or above them.
using UnityEngine;

public class UIAttributePage : MonoBehaviour
{
    /// <summary>The tab whose page is shown; set when a tab below turns active.</summary>
    public UIPageControl curActivePage;
}
