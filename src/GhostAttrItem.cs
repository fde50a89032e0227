/*
 * Renders one attribute row from a Tab_EquipFuLingAttr record and plays a small effect when the
 * row's component reaches the row's unlock level. Awake binds the widgets by list position and
 * subscribes to the jie-up event. InitItem must run before that event fires, because the handler
 * reads m_vData. An unlocked row shows its attribute text in the jie's color. A locked row shows
 * the NoOpen group, the same text under a fixed color tag and, while the level-up row's condition
 * is unmet, its limit description.
 */
using Garrevex;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class GhostAttrItem : ComponentBase
{
    private UILabel m_JieTitle;
    private UILabel m_LimitLabel;
    private UILabel m_AttrLabel;
    private UnityEngine.GameObject m_NoOpen;
    private UnityEngine.GameObject m_EffectRoot;
    private UILabel m_NoOpenAttr;
    private Tab_EquipFuLingAttr m_vData;

    private string effectName = "WSUIeffect/WS_UI_shuxingtisheng_01_small_tip";

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnGhostAttrEffectJieUp, GhostAttrEffectJieUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnGhostAttrEffectJieUp, GhostAttrEffectJieUp);
    }

    private void InitInspector()
    {
        // Widgets are bound by fixed list position: 0 is the title, 1 the limit label, 2 the
        // attribute label, 3 the NoOpen group, 4 the locked attribute label and 5 the effect root.
        // Reordering the list breaks this binding.
        List<UnityEngine.GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        this.m_JieTitle = lstGameObj[0].GetComponent<UILabel>();
        this.m_LimitLabel = lstGameObj[1].GetComponent<UILabel>();
        this.m_AttrLabel = lstGameObj[2].GetComponent<UILabel>();
        this.m_NoOpen = lstGameObj[3];

        this.m_EffectRoot = lstGameObj[5];

        this.m_NoOpenAttr = lstGameObj[4].GetComponent<UILabel>();
    }

    public void InitItem(Tab_EquipFuLingAttr vData)
    {
        m_vData = vData;
        // The last decimal digit of ID is the jie. For example, ID 1003 gives 3, which GetJieTitle
        // turns into dictionary string 1662093 (1662091 + 3 - 1), formatted through string
        // 2040142.
        m_JieTitle.text = GetJieTitle(vData.ID % 10);
        // The row counts as unlocked once the component's ghost level is at or above UnlockLevel.
        bool bUnlock = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(vData.Component) >= vData.UnlockLevel;
        int nJie = -1;
        if (bUnlock)
        {
            nJie = vData.ID % 10;
            this.m_LimitLabel.gameObject.SetActive(false);
            this.m_NoOpen.SetActive(false);
            m_AttrLabel.gameObject.SetActive(true);
            // The builder comes from a pool and is recycled right after ToString, so it must not
            // be touched afterwards.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(EquipGhostData.GetAttrColor(nJie));
            sb.Append(StrDictionary.GetClientDictionaryString(vData.AttrId));
            sb.Append("+");
            sb.Append(UIManager.GetAttrValueTxt(vData.AttrValue, (EPropertyType)vData.AttrId));
            string attrStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_AttrLabel.text = attrStr;
        }
        else
        {
            // Level-up rows are keyed as Component * 10000 + UnlockLevel, so component 3 with
            // unlock level 15 gives 30015. If either lookup fails, the method returns and leaves
            // the widgets as they were.
            int nUnlockId = vData.Component * 10000 + vData.UnlockLevel;
            Tab_EquipFuLingLevelUp vUnlockTab = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(nUnlockId);
            if (null == vUnlockTab)
            {
                return;
            }

            Tab_JuLingCSbase vUnlockBase = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(vUnlockTab.UnlockId);
            if (null == vUnlockBase)
            {
                return;
            }
            // The limit text shows only while the level-up row's unlock condition is still unmet.
            if (EquipGhostData.IsUnLockFuLingLevel(vUnlockTab))
            {
                this.m_LimitLabel.gameObject.SetActive(false);
            }
            else
            {
                this.m_LimitLabel.gameObject.SetActive(true);
                m_LimitLabel.text = vUnlockBase.LimitDesc;
            }

            this.m_NoOpen.SetActive(true);
            m_AttrLabel.gameObject.SetActive(false);
            StringBuilder sb = MyStrBuilder.Get();
            // This NGUI color tag takes the place of the per-jie color that unlocked rows use.
            sb.Append("[818181]");
            sb.Append(StrDictionary.GetClientDictionaryString(vData.AttrId));
            sb.Append("+");
            sb.Append(UIManager.GetAttrValueTxt(vData.AttrValue, (EPropertyType)vData.AttrId));
            string attrStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_NoOpenAttr.text = attrStr;
        }
    }

    private string GetJieTitle(int nJie)
    {
        // Only 2 through 9 yield a title, so an ID ending in 0 or 1, or a negative ID, leaves the
        // title empty.
        if (nJie > 1 && nJie <= 9)
        {
            int nJieStrId = 1662091 + nJie - 1;
            string numStr = StrDictionary.GetClientDictionaryString(nJieStrId);
            return StrDictionary.GetClientDictionaryString(2040142, numStr);
        }

        return string.Empty;
    }

    private void GhostAttrEffectJieUp()
    {
        // The test is equality, not >=, so only items whose UnlockLevel equals the current level
        // play the effect, and items unlocked earlier stay quiet. effectName also serves as the
        // effect's group name.
        if (GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(m_vData.Component) == m_vData.UnlockLevel)
        {
            EffectManager.Instance.CreateEffect(effectName, m_EffectRoot, 0, effectName, 2000, null, false);
        }
    }
}
