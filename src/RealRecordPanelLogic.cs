using UnityEngine;
using Garrevex;

/// <summary>
/// Deal record window (DealRecordPanel). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class RealRecordPanelLogic : ComponentBase
{
}
