/*
 * Two button states: the first button is 0 and skill is 1.
 */
namespace Garrevex
{
    public enum EMyPetBtnState
    {
        FIRST_BTN = 0,
        SKILL_BTN = 1,
    }
}
