/*
 * One module id, UIM_QitXQ, set to 8003.
 */
namespace Garrevex
{
    public enum EUIModuleId
    {
        UIM_QitXQ = 8003,
    }
}
