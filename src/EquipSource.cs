/*
 * Shows the equipment resonance panel: the tier unlocked by the total strengthening level of all
 * equipment slots on the left, and the next tier to unlock on the right. Awake anchors the panel,
 * caches its two info panels, the close button and their starting positions, then fills the panel
 * once. Each fill walks the resonance table in order to choose one of three layouts: nothing
 * unlocked yet, every tier unlocked, or both a current and a next tier. The positions cached in
 * Awake let each fill undo the offsets used by the nothing-unlocked layout.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.Item;

/// <summary>
/// 装备来源界面
/// </summary>
public class EquipSource : ComponentBase
{
    GameObject m_OldAttrInfo;
    GameObject m_NewAttrInfo;
    /// <summary>
    /// Captured once in Awake and written back at the start of every fill, so a move made for one
    /// layout does not carry over into the next fill.
    /// </summary>
    Vector3 m_RealLabelPos;
    Vector3 m_NextPos;
    public GameObject m_CloseBtn;

    public override void Awake()
    {
        // With no current UI item the UIAnchor keeps whatever container it already had.
        if(UIManager.Instance().CurUIItem != null)
        {
            var UIA = gameObject.GetComponent<UIAnchor>();
            if(UIA != null)
            {
                UIA.container = UIManager.Instance().CurUIItem.gameObject;
            }
        }
       
        // The attribute list must hold, in this order, the current-tier panel, the next-tier panel
        // and the close button.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        m_OldAttrInfo = lstGameObj[0];
        m_NewAttrInfo = lstGameObj[1];
        m_CloseBtn = lstGameObj[2];
        m_RealLabelPos = m_OldAttrInfo.transform.Find("RealLabel").localPosition;
        m_NextPos = m_NewAttrInfo.transform.localPosition;

        //注册关闭按钮事件
        UIEventListener.Get(m_CloseBtn).onClick = CloseUI;

        // Fills the panel at once. It runs only after the references above are cached, because the
        // fill reads them.
        OnEnable();
    }
    public override void OnEnable()
    {
        // Sums every slot's strengthening level. For example, slot levels 10, 12 and 3 give a
        // total of 25.
        int nStrengthenAllLvl = 0;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl.Count; i++)
        {
            //强化总和
            nStrengthenAllLvl += GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[i];
        }

        List<Tab_EquipSlotResonance> _Resonancelist = DataInstance<Tab_EquipSlotResonance>.Instance.ListData;
        //找到最高的激活的
        //找到下一个要激活的
        Tab_EquipSlotResonance _NextResonance = null;


        Transform _NextTransform = m_NewAttrInfo.transform;
        Transform _PreTransform = m_OldAttrInfo.transform;
        // Undoes the layout changes that a previous fill may have made: the moved labels and the
        // TopLabel hidden when every tier was unlocked.
        _PreTransform.Find("RealLabel").localPosition = m_RealLabelPos;
        _NextTransform.localPosition = m_NextPos;
        _NextTransform.Find("TopLabel").gameObject.SetActive(true);
        if (_Resonancelist != null)
        {
            // Stops at the first row whose MinLevel is above the total. If no row is above it, the
            // loop ends on the last row. Example with rows ID 1, 2, 3 and MinLevel 10, 20, 30: a
            // total of 25 stops at ID 3 and the current tier is ID 2. A total of 5 stops at ID 1
            // and looks up ID 0. A total of 35 ends on ID 3, which then becomes the current tier.
            // This depends on the rows being in ascending MinLevel order with consecutive IDs.
            for (int i = 0; i < _Resonancelist.Count; i++)
            {
                _NextResonance = _Resonancelist[i];
                if (_NextResonance != null && nStrengthenAllLvl < _NextResonance.MinLevel)//低于下一个最低级的强化解锁
                {
                    break;
                }
            }
            //一个谐振都没激活的时候的配置检索出来的是NULL
            if (_NextResonance == null)
            {
                return;
            }
            //谐振表，已激活，下一个谐振表
            Tab_EquipSlotResonance _PreResonance = DataInstance<Tab_EquipSlotResonance>.Instance.GetDataById(_NextResonance.ID - 1);
            // Only reached when the loop ran off the end, i.e. every tier is reached: the last row
            // becomes the unlocked one and there is no next. A total exactly equal to the last
            // MinLevel also counts as reached.
            if (nStrengthenAllLvl >= _NextResonance.MinLevel)
            {
                _PreResonance = _NextResonance;
                _NextResonance = null;
            }
            //第一个谐振没激活的情况
            if (_PreResonance == null && _NextResonance != null)
            {
                // This layout is used when the lookup of the row one ID below gave null, which is
                // the case for the first row. The left panel shows only the current total, and the
                // right panel lists what the first tier will unlock.
                _PreTransform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2154);//暂无信息
                ///左边空的
                for (int i = 0; i < _NextResonance.AttrIDList.Count; i++)
                {
                    if (_NextResonance.AttrIDList[i] != -1)
                    {
                        // Combines value and attribute ID into one integer before formatting. For
                        // example, value 3 and ID 25 give 30025.
                        string _value = UIManager.GetAttrValueTxtByAttrAndValue(_NextResonance.AttrValueList[i] * 10000 + _NextResonance.AttrIDList[i]);
                        string _name = DataInstance<Tab_StrDictionary>.Instance.GetDataById(_NextResonance.AttrIDList[i]).StrDictionary;
                        _NextTransform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = _name + "+" + _value;
                        _PreTransform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(false);
                        _NextTransform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                    }
                }
                _PreTransform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2153, nStrengthenAllLvl.ToString());//当前强化等级
                // These offsets are the reason positions are cached in Awake; they are undone at
                // the start of the next fill.
                _PreTransform.Find("RealLabel").localPosition = new Vector3(0f, -26f, 0f);
                _NextTransform.localPosition = new Vector3(-113f, -137f, 0f);
                _NextTransform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);//强化解锁属性
                _NextTransform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, _NextResonance.MinLevel);//当前级别强化解锁属性
            }
            else if (_PreResonance != null && _NextResonance == null)
            {
                // Every tier is reached. The left panel lists the last row's attributes and the
                // right panel shows only its tip text.
                _PreTransform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, _PreResonance.MinLevel);//当前级别强化解锁属性

                for (int i = 0; i < _PreResonance.AttrIDList.Count; i++)
                {
                    if (_PreResonance.AttrIDList[i] != -1)
                    {
                        string _value = UIManager.GetAttrValueTxtByAttrAndValue(_PreResonance.AttrValueList[i] * 10000 + _PreResonance.AttrIDList[i]);
                        string _name = DataInstance<Tab_StrDictionary>.Instance.GetDataById(_PreResonance.AttrIDList[i]).StrDictionary;
                        _PreTransform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = _name + "+" + _value;
                        _NextTransform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(false);
                        _PreTransform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                    }
                }
                _PreTransform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2153, nStrengthenAllLvl.ToString());//当前强化等级
                _NextTransform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2157);//已激活全部属性
                // Hidden only in this layout; the next fill shows it again.
                _NextTransform.Find("TopLabel").gameObject.SetActive(false);

            }
            else
            {
                // Both tiers exist. Slots are paired by index: slot i of the current row is shown
                // next to slot i of the next row, and only the current row's -1 decides whether a
                // slot is filled.
                _PreTransform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, _PreResonance.MinLevel);//当前级别强化解锁属性

                //左右都有的情况
                for (int i = 0; i < _PreResonance.AttrIDList.Count; i++)
                {
                    if (_PreResonance.AttrIDList[i] != -1)
                    {
                        string _value = UIManager.GetAttrValueTxtByAttrAndValue(_PreResonance.AttrValueList[i] * 10000 + _PreResonance.AttrIDList[i]);
                        string _name = DataInstance<Tab_StrDictionary>.Instance.GetDataById(_PreResonance.AttrIDList[i]).StrDictionary;

                        string _tempValue = UIManager.GetAttrValueTxtByAttrAndValue(_NextResonance.AttrValueList[i] * 10000 + _NextResonance.AttrIDList[i]);
                        string _tempName = DataInstance<Tab_StrDictionary>.Instance.GetDataById(_NextResonance.AttrIDList[i]).StrDictionary;

                        _PreTransform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = _name + "+" + _value;
                        _NextTransform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = _tempName + "+" + _tempValue;
                        _PreTransform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                        _NextTransform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                    }
                }
                _PreTransform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2153, nStrengthenAllLvl.ToString());//当前强化等级
                _NextTransform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);//强化解锁属性
                _NextTransform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, _NextResonance.MinLevel);//当前级别强化解锁属性
            }
        }
    }
    //关闭界面
    void CloseUI(GameObject m_Go)
    {
        // Runs when the close button registered in Awake is clicked; the clicked object is not
        // used.
        UIManager.CloseUI(212);
    }
}
