using UnityEngine;
using Garrevex;

/// <summary>
/// Main UI part that NewMianUIControlLogic loads and attaches (the mission short cut prefab); it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MissionCSStage : ComponentBase
{
}
