using UnityEngine;
using Garrevex;

/// <summary>
/// Marriage test window. UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MarryTestUI : ComponentBase
{
}
