// Stand-in for the host project's tab group (UIAttributePage): holds the tab page controls below it and which one is active.
using UnityEngine;

public class UIAttributePage : MonoBehaviour
{
    /// <summary>The tab whose page is shown; set when a tab below turns active.</summary>
    public UIPageControl curActivePage;
}
