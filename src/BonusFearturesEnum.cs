/// <summary>
/// Tab_SYHYuanBaoInvestType ids with their own tip panel.
/// </summary>
public enum BonusFearturesEnum
{
    YGJ = 0,
}
