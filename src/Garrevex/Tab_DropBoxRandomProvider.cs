/*
 * Binds Tab_DropBoxRandom rows to the generic DataInstance base, adding no members.
 */
namespace Garrevex
{
public class Tab_DropBoxRandomProvider : DataInstance<Tab_DropBoxRandom>
{
}
}
