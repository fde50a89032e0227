/*
 * Derives from DataInstance for Tab_XingYunGuideEvent records, adding no members.
 */
namespace Garrevex
{
    public class Tab_XingYunGuideEventProvider : DataInstance<Tab_XingYunGuideEvent>
    {
        
    }
}
