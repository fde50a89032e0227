/*
 * Holds ESCAState_Enable as a plain int constant of one, so comparisons need no cast.
 */
namespace Games.GlobeDefine
{
    public static class EStarCraftAwardState
    {
        public const int ESCAState_Enable = 1;
    }
}
