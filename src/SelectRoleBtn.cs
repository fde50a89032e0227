/*
 * Drives one character-slot button on a role selection screen. Awake caches the slot's parts from
 * the AttributeList by index. SetRoleEmpty shows the create-role look and binds the click to
 * OnCreateRoleBtnClick, while SetRole fills in the sect icon, name and levels and binds the click
 * to OnSelectRoleBtnClick. UpdateSelectStatus toggles the selected and unselected visuals using
 * the m_IsEmpty flag set by those two methods, and Createeffect adds sect-specific glow effects
 * and highlight sprites. Assign the callback fields before calling SetRoleEmpty or SetRole,
 * because the binding captures the delegate value held at that moment.
 */
using UnityEngine;
using System;

public class SelectRoleBtn : ComponentBase
{
    private GameObject mNameGo;
    private GameObject mSelectGo;
    private GameObject mUnSelectGo;
    private GameObject mCreateRoleGo;

    private GameObject mInfoDataGo;
    private GameObject mLvlGo;
    private GameObject mHSLvlGo;
    private UIButton mBtn;
    private GameObject mMenPaiIconGo;
    private UILabel mNameLab;
    private UISprite mHighLighttSp;
    private UISprite mHighLighttSp_2;
    /// <summary>
    /// Starts true, so a slot counts as empty until SetRole runs.
    /// </summary>
    private bool m_IsEmpty = true;
    /// <summary>
    /// Prefix of the sect icon sprite names built by GetMenPaiSprite.
    /// </summary>
    string MenPaiSprite = "Roleicon_";
    // 创建角色点击回调
    public Action<SelectRoleBtn> OnCreateRoleBtnClick = null;
    public Action<SelectRoleBtn> OnSelectRoleBtnClick = null;

    public override void Awake()
    {
        base.Awake();

        // These indexes must match the prefab's AttributeList order; for example, object 5 is the
        // create-role graphic and object 7 is the info block.
        AttributeList attrList = GetAttrList();
        mNameGo = attrList.m_lstGameObj[0];
        mSelectGo = attrList.m_lstGameObj[1];
        mUnSelectGo = attrList.m_lstGameObj[2];
        mLvlGo = attrList.m_lstGameObj[3];
        mHSLvlGo = attrList.m_lstGameObj[4];
        mCreateRoleGo = attrList.m_lstGameObj[5];
        mMenPaiIconGo = attrList.m_lstGameObj[6];
        mInfoDataGo = attrList.m_lstGameObj[7];
        mBtn = attrList.m_lstUIButton[0];
        mNameLab = attrList.m_lstLabel[0];
        mHighLighttSp = attrList.m_lstSprite[0];
        mHighLighttSp_2 = attrList.m_lstSprite[1];
    }

    public void SetButtonEvent(Action<SelectRoleBtn> callBack)
    {
        // Clearing the NGUI onClick list and then assigning, not adding to, the listener's onClick
        // leaves one click handler. Switching a slot between create and select therefore never
        // fires both.
        mBtn.onClick.Clear();
        // The callback is captured as passed. Reassigning OnCreateRoleBtnClick or
        // OnSelectRoleBtnClick later does not change this binding until SetRoleEmpty or SetRole
        // runs again.
        UIEventListener.Get(mBtn.gameObject).onClick = delegate(GameObject go) { callBack(this); };
    }

    public void UpdateSelectStatus(bool selected)
    {
        UIChecker.SetActive(mSelectGo, selected);
        UIChecker.SetActive(mUnSelectGo, !selected);

        // An empty slot never shows the unselected graphic, though an empty slot passed true still
        // shows the selected one.
        if (m_IsEmpty)
            UIChecker.SetActive(mUnSelectGo, false);
    }

    /// <summary>
    /// Hides every role part, shows only the create-role graphic and routes clicks to role
    /// creation.
    /// </summary>
    public void SetRoleEmpty()
    {
        m_IsEmpty = true;
        UIChecker.SetActive(mSelectGo, false);
        UIChecker.SetActive(mUnSelectGo, false);
        UIChecker.SetActive(mCreateRoleGo, true);
        UIChecker.SetActive(mNameGo, false);
        UIChecker.SetActive(mLvlGo, false);
        UIChecker.SetActive(mHSLvlGo, false );
        UIChecker.SetActive(mMenPaiIconGo, false);
        UIChecker.SetActive(mInfoDataGo, false);

        SetButtonEvent(OnCreateRoleBtnClick);
    }

    /// <summary>
    /// Marks the slot non-empty until SetRoleEmpty sets m_IsEmpty back to true; until then, later
    /// UpdateSelectStatus calls treat the slot as filled.
    /// </summary>
    public void SetRole(Garrevex.CharListUnit nUnit)
    {
        m_IsEmpty = false;

        Transform tf = null;
        Transform mptf = null;
        tf = mSelectGo.transform;
        if (tf != null)
        {
            // The selected graphic carries its own sect sprite under a child named "MenPai", which
            // gets the selected variant. If that child is missing, this step is skipped.
            mptf = tf.Find("MenPai");
            if (mptf != null)
            {
                UIManager.SetSprite(mptf.GetComponent<UISprite>(), this.GetMenPaiSprite(true, nUnit.CharMenPai));
            }
        }

        UISprite nIconSp = mMenPaiIconGo.GetComponent<UISprite>();
		// The standalone icon uses the unselected variant of the same sect sprite.
		UIManager.SetSprite(nIconSp, GetMenPaiSprite(false, nUnit.CharMenPai));
		nIconSp.gameObject.SetActive(true);
        UIManager.SetLabel(mNameLab, nUnit.CharName);

        UIChecker.SetActive(mCreateRoleGo, false);
        UIChecker.SetActive(mInfoDataGo, true);
        // CheckAndAddComp gets or adds a level display on each level object; the second display is
        // also given YuanShenLevel.
        DianFengLevelLogic nComp = this.CheckAndAddComp<DianFengLevelLogic>(mLvlGo,true);
        if (nComp != null)
        {
            nComp.SetLevel(nUnit.CharLvl,true, 18);
        }

        DianFengLevelLogic nHSComp = this.CheckAndAddComp<DianFengLevelLogic>(mHSLvlGo, true);
        if (nHSComp != null)
        {
            nHSComp.SetLevel(nUnit.CharLvl, true, 18,null,30,null,nUnit.YuanShenLevel);
        }

        bool isShowHS = nUnit.YuanShenLevel > 0;
        // The parent of the second level object is shown only when YuanShenLevel is above zero, so
        // a role at 0 hides that whole block.
        UIChecker.SetActive(mHSLvlGo.transform.parent, isShowHS);

        SetButtonEvent(OnSelectRoleBtnClick);
    }

    /// <summary>
    /// Sect value 20 gives "Roleicon_02_1" when bSelect is true and "Roleicon_02" otherwise.
    /// </summary>
    private string GetMenPaiSprite(bool bSelect, int nMenPai)
    {
        return MenPaiSprite + GetMenPaiIndex(nMenPai) + (bSelect ? "_1" : "");
    }

    private string GetMenPaiIndex(int nMenPai)
    {
        // Integer division by ten drops the last digit and a "0" is prefixed: 20 and 25 both give
        // "02", while 100 gives "010".
        return "0" + (nMenPai / 10).ToString();
    }

    public void Createeffect(int MenPai)
    {
        Transform trans;

        GameObject obj = this.gameObject;
        // Each of the four sect cases repeats the same steps under fixed child paths: an effect
        // under "effect_6", a frame effect under "effect_bg", a tint on the glow sprite, then new
        // sprites on both highlight sprites. A missing child is skipped by the null checks, and
        // any other sect value changes nothing.
        switch (MenPai)
        {
            case (int)Garrevex.EMenPai.EMenPai_ShaoLin://激活少林
                UISprite imgSprite;
                trans = obj.transform.Find("SelectBg/Glisten/effect_6");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/QY_UI_xrjm_Role_01_zs", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }

                trans = obj.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_01_KZ_kuang", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }
                trans = obj.transform.Find("SelectBg/Glisten/Sprite");
                if (trans != null)
                {
                    imgSprite = trans.GetComponent<UISprite>();
                    if (null != imgSprite)
                    {
                        imgSprite.color = new Color(1, 0.369f, 0);
                    }
                }
                // The highlight sprites are set even when none of the child paths above were
                // found.
                UIChecker.SetSprite(mHighLighttSp, "xr78");
				UIChecker.SetSprite(mHighLighttSp_2, "xr78_bg");
                break;

            case (int)Garrevex.EMenPai.EMenPai_EMei://激活峨眉（闪光效果：紫色）
                trans = obj.transform.Find("SelectBg/Glisten/effect_6");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/QY_UI_xrjm_Role_01_lx", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }

                trans = obj.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_02_HL_kuang", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }
                trans = obj.transform.Find("SelectBg/Glisten/Sprite");
                if (trans != null)
                {
                    imgSprite = trans.GetComponent<UISprite>();
                    if (null != imgSprite)
                    {
                        imgSprite.color = new Color(0.396f, 0, 1);
                    }
                }
                UIChecker.SetSprite(mHighLighttSp, "xr79");
                UIChecker.SetSprite(mHighLighttSp_2, "xr79_bg");
                break;

            case (int)Garrevex.EMenPai.EMenPai_GaiBang://激活丐帮（闪光效果：蓝紫色）
                trans = obj.transform.Find("SelectBg/Glisten/effect_6");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/QY_UI_xrjm_Role_01_ck", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }

                trans = obj.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_03_CK_kuang", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }
                trans = obj.transform.Find("SelectBg/Glisten/Sprite");
                if (trans != null)
                {
                    imgSprite = trans.GetComponent<UISprite>();

                    if (null != imgSprite)
                    {
                        imgSprite.color = new Color(0.02f, 0, 1); ;
                    }
                }
                UIChecker.SetSprite(mHighLighttSp, "xr77");
                UIChecker.SetSprite(mHighLighttSp_2, "xr77_bg");
                break;

            case (int)Garrevex.EMenPai.EMenPai_MingJiao://激活明教（闪光效果：橙色）
                trans = obj.transform.Find("SelectBg/Glisten/effect_6");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/QY_UI_xrjm_Role_01_ll", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }

                trans = obj.transform.Find("SelectBg/Glisten/Sprite/effect_bg");
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xrjm_SelectRole_04_JK_kuang", trans.gameObject, 0, "SelectRoleEffect", -1, null, false);
                }
                trans = obj.transform.Find("SelectBg/Glisten/Sprite");
                if (trans != null)
                {
                    imgSprite = trans.GetComponent<UISprite>();
                    if (null != imgSprite)
                    {
                        imgSprite.color = new Color(0.753f, 0.5f, 0);
                    }
                }
                UIChecker.SetSprite(mHighLighttSp, "xr80");
                UIChecker.SetSprite(mHighLighttSp_2, "xr80_bg");
                break;
        }
    }
}
