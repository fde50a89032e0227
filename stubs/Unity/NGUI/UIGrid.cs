// Stand-in for NGUI (Unity UI plug-in): lays out its active children in a grid.
using UnityEngine;

public partial class UIGrid : UIWidgetContainer
{
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }
}
