/// <summary>
/// Names twelve consecutive values, 0 to 11, for the shop view's grids, selectors, title button,
/// arrow and money count.
/// </summary>
public enum CsShopEnum
{
    m_CopySceneShopGrid = 0,
    m_CopySceneShopScrollView = 1,
    m_CopySceneShopObj = 2,
    m_SelectJie = 3,
    m_SelectTag = 4,
    m_SelectJieTrue = 5,
    m_EquipJieList = 6,
    m_EquipJieGrid = 7,
    m_BtnTittle = 8,
    m_Arrow = 9,
    m_SelectJieLabel = 10,
    m_MoneyNum = 11,
}
