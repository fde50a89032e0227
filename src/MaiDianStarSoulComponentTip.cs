using UnityEngine;
using Garrevex;

/// <summary>
/// Star soul component tip window (MaiDianStarSoulComponentTip). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MaiDianStarSoulComponentTip : ComponentBase
{
}
