using UnityEngine;
using Garrevex;

/// <summary>
/// New skill icon window (NewSkillIcon). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class NewSkillIcon : ComponentBase
{
}
