/*
 * One function-open type, EF_OpenTeamFlightKey, equal to the default value 0.
 */
namespace Garrevex
{
    public enum EFunctionOpenType
    {
        EF_OpenTeamFlightKey = 0,
    }
}
