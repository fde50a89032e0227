using UnityEngine;
using Garrevex;

/// <summary>
/// Operation activity window (OperationActivityUI). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class OperationActivityUILogic : ComponentBase
{
}
