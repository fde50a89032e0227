/*
 * One component, ECP_Cloth at zero; EEC_Max at one counts the single component before it.
 */
namespace Games.GlobeDefine
{
    public enum EEquipComponent
    {
        ECP_Cloth = 0,
        EEC_Max = 1,
    }
}
