// Stand-in for NGUI (Unity UI plug-in): lays out its active children in a table.
using UnityEngine;

public partial class UITable : UIWidgetContainer
{
}
