using UnityEngine;
using Garrevex;

/// <summary>
/// Xian yu main window (NewXianYuMainPanel). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class NewXianYuMainPanel : ComponentBase
{
}
