/// <summary>
/// Page logic of the equipment treasure-hunt tab of TreasureUI; TreasureUI attaches, initialises and lists it.
/// </summary>
public class EquipTreasurePanel : ComponentBase
{
}
