/// <summary>
/// Attribute section of the war armour tip: the same rows, heights and combat power sums as the
/// base data section of the equipment tips, on the war armour's own prefab.
/// </summary>
public class ZhanJiaDataTips : BaseDataTips
{
}
