/*
 * Binds Tab_DropBoxRandomPseudo rows to the generic DataInstance base, adding no members.
 */
namespace Garrevex
{
public class Tab_DropBoxRandomPseudoProvider : DataInstance<Tab_DropBoxRandomPseudo>
{
}
}
