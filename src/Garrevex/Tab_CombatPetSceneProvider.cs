namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_CombatPetScene rows and declares no members of its own.
    /// </summary>
    public class Tab_CombatPetSceneProvider : DataInstance<Tab_CombatPetScene>
    {
    
    }
}
