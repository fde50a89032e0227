/*
 * Three enum values numbered 0 to 2; UI_PAGE_ADVANCE, at 0, is the default.
 */
namespace Garrevex
{
    public enum UI_BASEPROPERTY_TYPE
    {
        UI_PAGE_ADVANCE = 0,
        UI_PAGE_ADHERENTS = 1,
        UI_PAGE_ADHERENTS_NEW = 2,
    }
}
