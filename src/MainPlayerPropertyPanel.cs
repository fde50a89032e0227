using UnityEngine;
using Garrevex;

/// <summary>
/// Main player property window (MainPlayPropertyRoot). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MainPlayerPropertyPanel : ComponentBase
{
}
