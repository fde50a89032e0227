/*
 * One member, BTN_Default, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESoundSEDataId
    {
        BTN_Default = 0,
    }
}
