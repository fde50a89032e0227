/// <summary>
/// Logic of the guild summons (ZhaoJi) part of the main UI; NewMianUIControlLogic adds it to the
/// loaded prefab. Nothing in the code calls into it.
/// </summary>
public class GuildZhaoJiLogic : ComponentBase
{
}
