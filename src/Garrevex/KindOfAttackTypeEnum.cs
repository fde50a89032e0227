namespace Garrevex
{
    /// <summary>
    /// Attack kinds; the role base table's AttackType column is this value plus one.
    /// </summary>
    public enum KindOfAttackTypeEnum
    {
        KOT_PHYSICS = 0,
        KOT_MAGIC = 1,
    }
}
