using Games.GlobeDefine;

namespace WeldaNix
{
    /// <summary>
    /// Client-side kinds that the handlers compare with message fields.
    /// </summary>
    public static class ClientClass
    {
        /// <summary>
        /// GC_GetFestivalShopItemInfo.ActType: which festival shop the item list belongs to, one list
        /// a shop in PlayerData (FestivalShopInfo .. FestivalShopInfo6).
        /// </summary>
        public enum EActivityFestivalConfigType
        {
            EAFCT_FestivalShopping,
            EAFCT_FestivalShopping2,
            EAFCT_FestivalShopping3,
            EAFCT_FestivalShopping_HaoLi,
            EAFCT_FestivalShopping_DuDu,
            EAFCT_FestivalShopping_DdGong,
        }

        /// <summary>
        /// Equipment slots by the name the backpack code gives them.
        /// </summary>
        public enum EBackpackComponentType
        {
            // The guardian slot, where the skill bar also reads the guardian item from.
            Shouhu = EEquip_Component.EEC_Fairy,
        }
    }
}
