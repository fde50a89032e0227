using UnityEngine;
using Garrevex;

/// <summary>
/// Racing task window (RacingTask). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class RacingTaskLogic : ComponentBase
{
}
