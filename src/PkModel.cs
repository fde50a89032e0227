/// <summary>
/// PK mode ids sent in CG_ChangePkModel; the numbers are the mode ids of the PK mode list
/// (peace 0, force 13, all 14, camp 15).
/// </summary>
public enum PkModel
{
    EPK_Peace = 0,
    EPK_Force = 13,
    EPK_All = 14,
    EPK_Camp = 15,
}
