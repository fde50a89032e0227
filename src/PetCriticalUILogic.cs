using UnityEngine;
using Garrevex;

/// <summary>
/// Pet critical window (PetCriticalUI). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class PetCriticalUILogic : ComponentBase
{
}
