/*
 * An enum holding a single member, FOI_LEARN_SKILL, at 0, which is also the default.
 */
namespace Games.GlobeDefine
{
    public enum FunctionOpenId
    {
        FOI_LEARN_SKILL = 0,
    }
}
