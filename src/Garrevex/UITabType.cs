/*
 * Two int constants: Tab_CardTable is 1 and Tab_TalentTree is 2.
 */
namespace Garrevex
{
    public static class UITabType
    {
        public const int Tab_CardTable = 1;
        public const int Tab_TalentTree = 2;
    }
}
