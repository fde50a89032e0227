using UnityEngine;
using Garrevex;

/// <summary>
/// Marriage anniversary window (MarryJiNianRi). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MarryJiNianRi : ComponentBase
{
}
