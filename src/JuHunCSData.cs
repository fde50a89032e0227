/// <summary>
/// State of the JuHun copy scene as the scene sync sends it: the stage reached, whether a fight is
/// on, the monsters killed in it and the experience gained, shown by the copy scene stage board.
/// </summary>
public class JuHunCSData
{
    public int Stage;
    public bool IsBattle;
    public int MonNum;
    public long Exp;
}
