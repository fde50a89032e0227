/// <summary>
/// Logic of the ladder target part of the main UI (also the "Target_Ladder" window); NewMianUIControlLogic adds it to the
/// loaded prefab. Nothing in the code calls into it.
/// </summary>
public class LadderTargetUILogic : ComponentBase
{
}
