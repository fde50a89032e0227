// Auto Generated
namespace Garrevex
{
    /// <summary>
    /// auto generate code
    /// </summary>
    public class Tab_TreasureHuntMissionsProvider : DataInstance<Tab_TreasureHuntMissions>
    {
        
    }
}
