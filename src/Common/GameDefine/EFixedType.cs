/*
 * Four fixed types with explicit values 0, 2, 3 and 8; 1 is unnamed.
 */
namespace Games.GlobeDefine
{
    public enum EFixedType
    {
        EFT_EveryDay = 0,
        EFT_CrossServer = 8,
        EFT_Permanent = 2,
        EFT_CertainDayInWeek = 3,
    }
}
