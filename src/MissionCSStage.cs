using UnityEngine;
using Garrevex;

/// <summary>
/// Main UI part that NewMianUIControlLogic loads and attaches (the mission short cut prefab, 198).
/// The prefab is the mission and team side bar (Panel/MainPanel/MissionRoot, TeamRoot,
/// CopyScenePanel ...), whose logic SwitchMissionTeamUILogic it starts on the same object.
/// </summary>
public class MissionCSStage : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<SwitchMissionTeamUILogic>(gameObject);
    }
}
