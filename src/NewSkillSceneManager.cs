/// <summary>
/// Manager of the new-skill show scene, which GameManager creates at start and keeps as
/// NewSkillManager; nothing in the game calls into it yet.
/// </summary>
public class NewSkillSceneManager
{
}
