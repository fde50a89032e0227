using UnityEngine;
using Garrevex;

/// <summary>
/// Marriage title window. UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MarryTitlePanel : ComponentBase
{
}
