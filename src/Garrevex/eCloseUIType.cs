/*
 * One close-UI type with the explicit value 12012, not an ordinal.
 */
namespace Garrevex
{
    public enum eCloseUIType
    {
        NormalChangeName = 12012,
    }
}
