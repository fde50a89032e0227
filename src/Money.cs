/// <summary>
/// Currencies that a decomposed card yields, as the item table's UseParamSec names them.
/// </summary>
public enum Money
{
    EBT_BindCoin = 0,
    EBT_CrystalBindGold = 1,
    EBT_Gold = 2,
    EPT_Crystal = 3,
}
