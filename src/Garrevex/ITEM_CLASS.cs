/*
 * Item class ids; ITEM_RUNE is the only one, valued 0.
 */
namespace Garrevex
{
    public enum ITEM_CLASS
    {
        ITEM_RUNE = 0,
    }
}
