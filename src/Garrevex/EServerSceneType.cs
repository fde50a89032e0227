/*
 * Three server scene types 0 to 2, with MidServerBase as the default.
 */
namespace Garrevex
{
    public enum EServerSceneType
    {
        MidServerBase = 0,
        LoginScence = 1,
        CreatPlayerScence = 2,
    }
}
