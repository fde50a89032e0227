using UnityEngine;
using Garrevex;

/// <summary>
/// Level-up (cultivate) page of the star soul window; NewStarSoulUIControl attaches it to its page
/// root. It has no members of its own, behaviour comes from ComponentBase.
/// </summary>
public class NewStarSoulCultivate : ComponentBase
{
}
