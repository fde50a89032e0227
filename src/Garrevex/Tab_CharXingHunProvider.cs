/*
 * Ties DataInstance to Tab_CharXingHun rows and declares no members of its own.
 */
namespace Garrevex
{
    public class Tab_CharXingHunProvider : DataInstance<Tab_CharXingHun>
    {
        
    }
}
