/*
 * Binds DataInstance to Tab_IapGiftUI rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_IapGiftUIProvider : DataInstance<Tab_IapGiftUI>
    {
    }
}
