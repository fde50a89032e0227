/*
 * Values 0 to 2 are the Sign entries, and 3 to 5 are the Buy entries.
 */
namespace Garrevex
{
    public enum EDotType
    {
        EDotType_SVIP1Sign = 0,
        EDotType_SVIP2Sign = 1,
        EDotType_SVIP3Sign = 2,
        EDotType_SVIP1Buy = 3,
        EDotType_SVIP2Buy = 4,
        EDotType_SVIP3Buy = 5,
    }
}
