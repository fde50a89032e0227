using UnityEngine;
using Garrevex;

/// <summary>
/// Star soul battle tip window (MaiDianStarSoulChuZhanTip). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MaiDianStarSoulChuZhanTip : ComponentBase
{
}
