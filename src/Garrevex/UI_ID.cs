/*
 * Holds a single enum member at 0, so it is also the type's default.
 */
namespace Garrevex
{
    public enum UI_ID
    {
        _UI_ID_PetShengLingAllDrop = 0,
    }
}
