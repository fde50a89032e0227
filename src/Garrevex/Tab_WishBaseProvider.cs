/*
 * Table container for Tab_WishBase rows; all behavior comes from the generic DataInstance base.
 */
namespace Garrevex
{
    public class Tab_WishBaseProvider : DataInstance<Tab_WishBase>
    {
    }
}
