using UnityEngine;
using Garrevex;

/// <summary>
/// Offline competition copy scene end window. UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class OfflineCompetitionCopySceneEndPanel : ComponentBase
{
}
