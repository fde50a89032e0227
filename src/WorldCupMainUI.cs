using UnityEngine;
using Garrevex;

/// <summary>
/// 世界杯主面板
/// </summary>
public class WorldCupMainUI : ComponentBase {
}
