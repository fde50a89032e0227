using UnityEngine;
using Garrevex;

/// <summary>
/// Main UI part that NewMianUIControlLogic loads and attaches (MissionBottomDesc prefab); it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MissionBottomDesc : ComponentBase
{
}
