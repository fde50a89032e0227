// Auto Generated
namespace Garrevex
{
    /// <summary>
    /// auto generate code
    /// </summary>
    public class Tab_VehicleProvider : DataInstance<Tab_Vehicle>
    {
        
    }
}
