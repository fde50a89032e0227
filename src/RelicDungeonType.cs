/// <summary>
/// Kinds of CG_MopUpCopyScene_Ask.Type. The other senders use 0 (sweep), 1 (enter), 2 (the gu di
/// collection) and 3 (march sweep); the star map sweep takes the next.
/// </summary>
public enum RelicDungeonType
{
    XingYuTu = 4,
}
