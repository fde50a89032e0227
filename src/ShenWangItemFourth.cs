/*
 * Shows one equip entry for a hero as two labels: a colored active-or-inactive state string and
 * the equip's title from its table row. UpdateItem does all of this drawing, and the button is
 * bound once in Awake.
 */
using Garrevex;
using UnityEngine;

public class ShenWangItemFourth : ComponentBase
{
    private ShenWangDianData m_ShenWangDianData;
    private UILabel m_Lb_State;
    private UILabel m_Lb_NormlName;
    private UIButton m_Btn_Item;

    #region Super

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {
    }

    /// <summary>
    /// A missing equip row returns early, so both labels keep their earlier text.
    /// </summary>
    public void UpdateItem(int heroId, int id)
    {
        var equipTab = DataInstance<Tab_HuanJingEquip>.Instance.GetDataById(id);
        if (equipTab == null)
        {
            return;
        }

        string stateStr;
        // Active equips use quality color index 1 with string 108305. Inactive equips use quality
        // color index 5 with string 108306.
        if (m_ShenWangDianData.CheckShenWangEquipIsActive(heroId, id))
        {
            stateStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[1], 
                StrDictionary.GetClientDictionaryString(108305));
        }
        else
        {
            stateStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], 
                StrDictionary.GetClientDictionaryString(108306));
        }

        UIManager.SetLabel(m_Lb_State, stateStr);
        UIManager.SetLabel(m_Lb_NormlName, equipTab.TitleEquip);
    }

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    #endregion

    #region BtnClick

    private void Btn_Item_OnClick()
    {
    }

    #endregion

    #region 初始化

    /// <summary>
    /// Labels 0 and 1 are the state and the name. Button 0 is the entry's click target.
    /// </summary>
    private void InitAttributes()
    {
        var attrList = transform.GetComponent<AttributeList>();
        m_Lb_State = attrList.m_lstLabel[0];
        m_Lb_NormlName = attrList.m_lstLabel[1];
        m_Btn_Item = attrList.m_lstUIButton[0];
    }

    private void BindEvents()
    {
        m_Btn_Item.onClick.Add(new EventDelegate(Btn_Item_OnClick));
    }

    private void PartMemberDispose()
    {
        m_Lb_State = null;
        m_Lb_NormlName = null;
        m_Btn_Item = null;
    }

    #endregion
}
