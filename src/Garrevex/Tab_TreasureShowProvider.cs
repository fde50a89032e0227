// Auto Generated
namespace Garrevex
{
    /// <summary>
    /// auto generate code
    /// </summary>
    public class Tab_TreasureShowProvider : DataInstance<Tab_TreasureShow>
    {
        
    }
}
