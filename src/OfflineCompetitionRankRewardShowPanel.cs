using UnityEngine;
using Garrevex;

/// <summary>
/// Offline competition rank reward window. UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class OfflineCompetitionRankRewardShowPanel : ComponentBase
{
}
