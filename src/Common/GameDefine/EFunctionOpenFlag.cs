/*
 * One open flag, FunctionOpenFlag_Diamond, with value zero.
 */
namespace Games.GlobeDefine
{
    public enum EFunctionOpenFlag
    {
        FunctionOpenFlag_Diamond = 0,
    }
}
