/*
 * One member, UIType_RongYaoAwake, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ETypeId
    {
        UIType_RongYaoAwake = 0,
    }
}
