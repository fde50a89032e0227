/*
 * Four types 1 to 4, so 0 has no name.
 */
namespace Garrevex
{
    public enum ETreasureType
    {
        ChaoFan = 1,
        HuaShen = 2,
        ChaoFanNew = 3,
        HuaShenNew = 4,
    }
}
