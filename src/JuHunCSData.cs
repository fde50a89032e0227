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
    // The last boss stage and whether the boss is summoned automatically.
    public int LastBossStage;
    public bool IsAutoBoss;
    // The kind of the last copy scene request answered and whether it succeeded.
    public int LastRetType;
    public bool LastRetSuccess;
}
