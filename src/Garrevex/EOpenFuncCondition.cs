/*
 * Three open conditions 0 to 2, with level as the default.
 */
namespace Garrevex
{
    public enum EOpenFuncCondition
    {
        EOFC_Level = 0,
        EOFC_MainMission = 1,
        EOFC_MeshSectStep = 2,
    }
}
