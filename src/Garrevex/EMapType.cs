/*
 * Three map states 0 to 2, with Wait as the default.
 */
namespace Garrevex
{
    public enum EMapType
    {
        Wait = 0,
        City = 1,
        Map = 2,
    }
}
