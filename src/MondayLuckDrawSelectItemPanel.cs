using UnityEngine;
using Garrevex;

/// <summary>
/// Monday lucky draw item choice window (MondayLuckDrawSelectItemUI). UIManager registers it by window name; it has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class MondayLuckDrawSelectItemPanel : ComponentBase
{
}
