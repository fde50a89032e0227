// Stand-in for NGUI (Unity UI plug-in): the base of the controls that hold widgets.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}
