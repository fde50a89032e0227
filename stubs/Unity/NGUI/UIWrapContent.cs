// Stand-in for NGUI (Unity UI plug-in): reuses a few children for a long list.
using UnityEngine;

public partial class UIWrapContent : MonoBehaviour
{
}
