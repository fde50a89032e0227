/*
 * Two item background stages: purple is 0 and white is 1.
 */
namespace Garrevex
{
    public enum ITEM_BG_STAGE
    {
        PURPLE = 0,
        WHITE = 1,
    }
}
