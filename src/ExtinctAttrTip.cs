/*
 * Fills a tooltip block showing an equipment's extinct attribute and its maximum value, with a
 * fixed height of 90. Awake finds the two labels by child path. InitEquipExtinctAttr first picks
 * the level used to compute the attribute text, then takes the maximum from the Tab_RMBAttribute
 * row whose id equals the table's row count. For GuanJun components the maximum text and a child
 * node change depending on whether the block is shown in the HeCheng UI.
 */
using Garrevex;
using UnityEngine;

public class ExtinctAttrTip : ComponentBase
{
    private UILabel m_AttrValue;
    private UILabel m_MaxValue;
    private bool m_isHeChengUI;
    
    public int ExtinctAttrHeight { get; set; }
    public float AddCombatPower { get; set; }
 

    public override void Awake()
    {
        // Both paths must exist: Transform.Find returns null for a missing child, and .gameObject
        // then throws.
        m_AttrValue = transform.Find("AttrList/BaseAttr_0/Attr").gameObject.GetComponent<UILabel>();
        m_MaxValue = transform.Find("AttrList/BaseAttr_1/Attr").gameObject.GetComponent<UILabel>();
    }
    
    public void InitEquipExtinctAttr(Games.Item.CItem vEquipItem, ShowItem vShowEquip, bool isHeChengUI = false)
    {
        m_isHeChengUI = isHeChengUI;
        AddCombatPower = 0;
        // The height is reset and set to 90 whatever is shown. AddCombatPower is only reset here.
        ExtinctAttrHeight = 0;
        ExtinctAttrHeight += 90;
        // Stays -1 for the player's own item without a positive guid, or for another player's tip
        // without vShowEquip. The value is passed as the level to GetAttrValueTxt.
        int tLevel = -1;
        if (!GameManager.gameManager.OtherPlayerData.IsOtherTips)
        {
            if (vEquipItem.ItemGuid > 0)
            {
                tLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            }
            else
            {
                tLevel = -1;
            }
        }
        else
        {
            if (vShowEquip != null)
            {
                tLevel = vShowEquip.OnwerLevel;
            }
        }
        var tAttrData = vEquipItem.GetEquipAttrTab;
        if (tAttrData.RMBAttribute != -1)
        {
            m_AttrValue.text = UIManager.GetAttrValueTxt(0, (EPropertyType)tAttrData.RMBAttribute, tLevel);
            // Uses the row whose id equals the row count as the top row, which requires ids to run
            // 1 to N. When that row is missing, the maximum label keeps its old text.
            var tMaxDataCount = DataInstance<Tab_RMBAttribute>.Instance.ListData.Count;
            var data = DataInstance<Tab_RMBAttribute>.Instance.GetDataById(tMaxDataCount);
            if (data != null)
            {
                var tChangeNode = m_MaxValue.transform.GetChild(0).gameObject;
                int maxLevelValue = 0;
                // Attribute types other than thunder and fire leave maxLevelValue at 0.
                if (tAttrData.RMBAttribute == (int)EPropertyType.ExtinctRmbThunder)
                {
                    maxLevelValue = data.ParamList[0];
                }
                else if (tAttrData.RMBAttribute == (int)EPropertyType.ExtinctRmbFire)
                {
                    maxLevelValue = data.ParamList[1];
                }

                // Set when the '(PVP)' text is written, so the default text below does not
                // overwrite it.
                bool isSetPVPUI = false;
                if (vEquipItem.GetEquipAttrTab.Component == (int)EEquipComponetType.GuanJun)
                {
                    if (m_isHeChengUI)
                    {
                        tChangeNode.SetActive(false);
                        var tStr = MyStrBuilder.Get();
                        tStr.Append(StrDictionary.GetClientDictionaryString(1662198));
                        tStr.Append(maxLevelValue);
                        tStr.Append("]");
                        tStr.Append("(PVP)");
                        var tvMaxValue = tStr.ToString();
                        MyStrBuilder.Recycle(tStr);
                        m_MaxValue.text = tvMaxValue;
                        isSetPVPUI = true;
                    }
                    else
                    {
                        tChangeNode.SetActive(true);
                    }
                }
                else
                {
                    tChangeNode.SetActive(false);
                }

                // A maximum of 120 gives the dictionary prefix + '120]'.
                if (!isSetPVPUI)
                {
                    var tStr = MyStrBuilder.Get();
                    tStr.Append(StrDictionary.GetClientDictionaryString(1662198));
                    tStr.Append(maxLevelValue);
                    tStr.Append("]");
                    var tvMaxValue = tStr.ToString();
                    MyStrBuilder.Recycle(tStr);
                    m_MaxValue.text = tvMaxValue;   
                }
            }
        }
    }
}
