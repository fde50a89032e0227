/*
 * Bit-number list ids; JUBAO_PEN is the only one, valued 0.
 */
namespace Garrevex
{
    public enum ITEM_BIT_NUM_LIST
    {
        JUBAO_PEN = 0,
    }
}
