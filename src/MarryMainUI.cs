using UnityEngine;
using Garrevex;

/// <summary>
/// Marriage main window. UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MarryMainUI : ComponentBase
{
}
