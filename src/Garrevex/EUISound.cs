/*
 * One member, EUSI_NormalButton, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EUISound
    {
        EUSI_NormalButton = 0,
    }
}
