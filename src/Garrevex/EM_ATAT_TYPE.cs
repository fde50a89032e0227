/*
 * One attack type, physical, equal to the default value 0.
 */
namespace Garrevex
{
    public enum EM_ATAT_TYPE
    {
        ATK_TYPE_PHYSIC = 0,
    }
}
