/*
 * Fills one attribute row: a name label, a current-value label, an optional "+increase" label and
 * an upgrade effect under a root object. Awake takes these parts from the AttributeList; callers
 * then fill the row with either SetPropertyValue overload, may recolor it with SetTxtColor and
 * call ShowEffect. Both overloads treat a nextValue of -1 as "no next value" and hide the increase
 * label.
 */
using UnityEngine;

public class PropertyLineLogic : ComponentBase
{
    private string m_GroupName;
    private string m_UpLevelEffectName;

    private GameObject m_Obj_EffectRoot;
    private UILabel m_Lb_Name;
    private UILabel m_Lb_CurValue;
    private UILabel m_Lb_NextValue;

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();

        OnEnable();
        Start();
    }

    // 初始化数据
    private void InitData()
    {
        m_GroupName = "HuanJingPropertyFx";
        m_UpLevelEffectName = "WS_UI_shuxingtisheng_01";
    }

    private void Start()
    {

    }
    // 绑定属性
    public void SetPropertyValue(int attrId, int currentValue, int nextValue = -1)
    {
        string str = UITool.GetFormatAttrName(attrId,true)+":";
        UIManager.SetLabel(m_Lb_Name, str);

        // attrId is cast to the property type to choose the value format, so it must also be a
        // valid property type id.
        str = UIManager.GetAttrValueTxt(currentValue, (Garrevex.EPropertyType)attrId);
        UIManager.SetLabel(m_Lb_CurValue, str);

        if (nextValue == -1)
        {
            UIChecker.SetActive(m_Lb_NextValue.gameObject, false);
            return;
        }
        else
        {
            // The label shows the difference, not the next value: current 120 and next 150 gives
            // "+" followed by the formatted 30.
            str = "+" + UIManager.GetAttrValueTxt(nextValue - currentValue, (Garrevex.EPropertyType)attrId);
            UIManager.SetLabel(m_Lb_NextValue, str);
            UIChecker.SetActive(m_Lb_NextValue.gameObject, true);
        }

    }

    // 绑定属性
    public void SetPropertyValue(string attrName, int currentValue, int nextValue = -1)
    {
        if (attrName.Length <= 2)
        {
            // A name of two or fewer characters gets a copy of itself, colored by
            // ChatTool.SetTextColor with a fixed color string, inserted after its first character.
            // For example, "AB" becomes "A", then the colored "AB", then "B".
            attrName = attrName.Insert(1, ChatTool.SetTextColor("[00000000]", attrName));
        }
        attrName =  attrName+":";
        UIManager.SetLabel(m_Lb_Name, attrName);
        // Unlike the id overload, these values are plain integers with no per-type formatting.
        UIManager.SetLabel(m_Lb_CurValue, currentValue.ToString());

        if(nextValue == -1)
        {
            UIChecker.SetActive(m_Lb_NextValue.gameObject, false);
            return;
        }
        else
        {
            UIManager.SetLabel(m_Lb_NextValue, "+" + (nextValue - currentValue).ToString());
            UIChecker.SetActive(m_Lb_NextValue.gameObject, true);
        }
    }

    // 属性文字的颜色
    public void SetTxtColor(string nameColor = "", string currentColor = "", string nextColor = "")
    {
        // A null or empty argument leaves that label's color as it is.
        if (!string.IsNullOrEmpty(nameColor))
        {
            m_Lb_Name.color = Utils.GetColorByString(nameColor);
        }

        if (!string.IsNullOrEmpty(currentColor))
        {
            m_Lb_CurValue.color = Utils.GetColorByString(currentColor);
        }

        if (!string.IsNullOrEmpty(nextColor))
        {
            m_Lb_NextValue.color = Utils.GetColorByString(nextColor);
        }
    }

    // 属性发生变化 播放特效
    public void ShowEffect(bool isShow = false)
    {
        // The root is hidden first, so a true call re-activates it and a false call leaves it
        // hidden.
        UIChecker.SetActive(m_Obj_EffectRoot, false);

        if (isShow == true)
        {
            // The effect is created only while the root has no children, so repeated calls reuse
            // the first instance.
            if (m_Obj_EffectRoot.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/" + m_UpLevelEffectName, m_Obj_EffectRoot, 0, m_GroupName, 5000, null, false);
            }

            UIChecker.SetActive(m_Obj_EffectRoot, true);
        }
    }
    public override void OnDestroy()
    {
        this.PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
    
    }

    public override void OnDisable()
    {
     

    }

    //************
    //Function:Initial UI components
    //************
    private void InitAttributes()
    {
        // Prefab order is the contract: object 0 is the effect root, and labels 0, 1 and 2 are the
        // name, current and next labels.
        AttributeList attrList = this.transform.GetComponent<AttributeList>();
        this.m_Obj_EffectRoot = attrList.m_lstGameObj[0];
        this.m_Lb_Name = attrList.m_lstLabel[0];
        this.m_Lb_CurValue = attrList.m_lstLabel[1];
        this.m_Lb_NextValue = attrList.m_lstLabel[2];

    }

    //************
    //Function:绑定事件
    //************
    private void BindEvents()
    {

    }

    private void PartMemberDispose()
    {
        m_Obj_EffectRoot = null;
        m_Lb_Name = null;
        m_Lb_CurValue = null;
        m_Lb_NextValue = null;
    }
}
