/*
 * Binds Tab_DropBoxRefix rows to the generic DataInstance base, adding no members.
 */
namespace Garrevex
{
public class Tab_DropBoxRefixProvider : DataInstance<Tab_DropBoxRefix>
{
}
}
