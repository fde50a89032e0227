/*
 * Binds Tab_DropBox rows to the generic DataInstance base, adding no members.
 */
namespace Garrevex
{
public class Tab_DropBoxProvider : DataInstance<Tab_DropBox>
{
}
}
