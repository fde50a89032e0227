/*
 * One member, TextID_UIRongYaoAwake, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ETextID
    {
        TextID_UIRongYaoAwake = 0,
    }
}
