/*
 * One refresh state, DELETE, at 0, so default values equal it.
 */
namespace Garrevex
{
    public enum RELIC_REFRESH_STATE
    {
        RELIC_REFRESH_STATE_DELETE = 0,
    }
}
