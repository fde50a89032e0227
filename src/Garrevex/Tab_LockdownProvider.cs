/*
 * Specializes the generic DataInstance for Tab_Lockdown rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_LockdownProvider : DataInstance<Tab_Lockdown>
    {
    }
}
