using UnityEngine;
using Garrevex;

/// <summary>
/// Marriage window root (MarryUIRoot). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MarryUIRoot : ComponentBase
{
}
