namespace Garrevex
{
    /// <summary>
    /// Specializes DataInstance for Tab_OccupationBase rows, adding no members of its own.
    /// </summary>
    public class Tab_OccupationBaseProvider : DataInstance<Tab_OccupationBase>
    {
    }
}
