/*
 * Five new-model kinds numbered 0 to 4; NewModel_WarPet, at 0, is the default.
 */
namespace Games.GlobeDefine
{
    public enum GetNewModelType
    {
        NewModel_WarPet = 0,
        NewModel_StarSoul = 1,
        NewModel_Wing = 2,
        NewModel_Mount = 3,
        NewModel_MaiDianStarSoul = 4,
    }
}
