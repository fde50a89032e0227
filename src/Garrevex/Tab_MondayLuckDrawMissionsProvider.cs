namespace Garrevex
{
    /// <summary>
    /// Specializes DataInstance for Tab_MondayLuckDrawMissions rows, adding no members of its own.
    /// </summary>
    public class Tab_MondayLuckDrawMissionsProvider : DataInstance<Tab_MondayLuckDrawMissions>
    {
    }
}
