/*
 * Empty page component that WorldCupMainUI attaches to its first page.
 */
using UnityEngine;

public class WorldCupHotGameUI : ComponentBase
{
}
