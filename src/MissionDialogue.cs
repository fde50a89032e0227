using UnityEngine;
using Garrevex;

/// <summary>
/// NPC dialogue window (NpcDialogUI). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MissionDialogue : ComponentBase
{
}
