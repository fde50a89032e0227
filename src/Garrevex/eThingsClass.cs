/*
 * Values are not contiguous: EquipRune is 0, JuHun 3, and 1–2 are unnamed.
 */
namespace Garrevex
{
    public enum eThingsClass
    {
        EquipRune = 0,
        JuHun = 3,
    }
}
