/*
 * One member, Mission_Main, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EMission_Type
    {
        Mission_Main = 0,
    }
}
