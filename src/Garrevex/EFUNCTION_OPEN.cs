/*
 * Function-open ids; EFO_AUCTION is 0, the only member and the default.
 */
namespace Garrevex
{
    public enum EFUNCTION_OPEN
    {
        EFO_AUCTION = 0,
    }
}
