/*
 * Declares a component that adds no members of its own to ComponentBase.
 */
using UnityEngine;
using Games.Item;
using Garrevex;

public class TipTeZhiEquip : ComponentBase
{
}
