/*
 * Values jump from 0–3 to 71 and 72; casting 4–70 gives unnamed values.
 */
namespace Garrevex
{
    public enum eUIName
    {
        GetHero = 0,
        TipGuShen = 1,
        TipGuShenEquipMount = 2,
        TipGuShenEquipCompare = 3,
        MissionComplete = 71,
        MissionChapter = 72,
    }
}
