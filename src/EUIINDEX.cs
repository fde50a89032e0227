/// <summary>
/// Five UI indices, numbered 0 to 4 in declaration order.
/// </summary>
public enum EUIINDEX
{
    TipWorldServer = 0,
    Market = 1,
    QianFaMoKuMain = 2,
    QianFaMoKuRanking = 3,
    QingXuanChange = 4,
}
