/*
 * Data ids; iapGiftAll is 0, the only member and the default.
 */
namespace Garrevex
{
    public enum EDataId
    {
        iapGiftAll = 0,
    }
}
