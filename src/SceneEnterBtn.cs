/*
 * Drives a scene entry button that has a normal look and a grayed look. Awake caches the child
 * objects from the attribute list and grays the gray variants once. Later calls switch which
 * background is shown and write the same text into both the name labels and both the level labels.
 * ShowCurrentSign marks the current scene with a sign, the player's head icon and a warmer label
 * color.
 */
using UnityEngine;
using Garrevex;

public class SceneEnterBtn : ComponentBase
{
    public enum eStatus
    {
        NORMAL,
        GRAY
    }

    private GameObject m_currentSign;
    private GameObject m_normalBg;
    private GameObject m_grayBg;
    private UILabel m_grayNameLabel;
    private UILabel m_normalNameLabel;
    private UILabel m_normalLevelLabel;
    private UILabel m_grayLevelLabel;
    public Tab_SceneClass m_sc;
    private GameObject m_Boss;
    private UILabel m_BossNum;
    private GrayUISprite m_grayNameBg;
	private GrayUISprite m_grayLevelBg;
	private GameObject m_PlayerHead;
	private UISprite m_HeadSprite;

    public override void Awake()
    {
        SetAttributes();
        // Gray styling is applied once here, so ShowBtn only has to toggle which background is
        // active.
        m_grayBg.GetComponent<GrayUISprite>().SetGray();
        m_grayNameBg.SetGray();
        m_grayLevelBg.SetGray();
		
    }

    public void ShowBtn(eStatus status)
    {
        switch (status)
        {
            case eStatus.NORMAL:
                m_normalBg.SetActive(true);
                m_grayBg.SetActive(false);
                break;
            case eStatus.GRAY:
                m_normalBg.SetActive(false);
                m_grayBg.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Showing the sign also shows the head icon and switches the normal labels to the highlight
    /// color; hiding the sign reverses both.
    /// </summary>
    public void ShowCurrentSign(bool isShow)
    {
        m_currentSign.SetActive(isShow);

		SetHeadIcon(isShow);
		SetLabelColor(isShow);
    }

    public void SetCityName(string name)
    {
        m_grayNameLabel.text = name;
        m_normalNameLabel.text = name;
    }

    public void SetMapIcon(string name)
    {
        // Both backgrounds use the "_2" sprite and the current sign uses "_3", so the name "city"
        // gives "city_2" and "city_3".
        m_grayBg.GetComponent<GrayUISprite>().spriteName = name + "_2";
        m_normalBg.GetComponent<UISprite>().spriteName = name + "_2";
        m_currentSign.GetComponent<UISprite>().spriteName = name + "_3";
    }

    public void SetLevelLimit(string levelLimit)
    {
        m_normalLevelLabel.text = levelLimit;
        m_grayLevelLabel.text = levelLimit;
    }

    public void SetBossNum(int Num)
    {
        // Only the number label is null-checked. A count of zero or less hides the boss marker,
        // and a count of 3 shows "x3".
        if(m_BossNum != null)
        {
            if(Num > 0)
            {
                m_Boss.gameObject.SetActive(true);
                m_BossNum.text = "x" + Num.ToString();
            }
            else
            {
                m_Boss.gameObject.SetActive(false);
            }
        }
    }

    void SetAttributes()
    {
        // Object slots 0 to 11 and sprite slot 0 must exist in this order. The gray level label
        // sits at slot 10, after the gray backgrounds.
        AttributeList att = GetAttrList();
        m_currentSign = att.m_lstGameObj[0];
        m_normalBg = att.m_lstGameObj[1];
        m_grayBg = att.m_lstGameObj[2];
        m_grayNameLabel = att.m_lstGameObj[3].GetComponent<UILabel>();
        m_normalNameLabel = att.m_lstGameObj[4].GetComponent<UILabel>();
        m_normalLevelLabel = att.m_lstGameObj[5].GetComponent<UILabel>();
        m_Boss = att.m_lstGameObj[6];
        m_BossNum = att.m_lstGameObj[7].GetComponent<UILabel>();
        m_grayNameBg = att.m_lstGameObj[8].GetComponent<GrayUISprite>();
        m_grayLevelBg = att.m_lstGameObj[9].GetComponent<GrayUISprite>();
        m_grayLevelLabel = att.m_lstGameObj[10].GetComponent<UILabel>();
		m_PlayerHead = att.m_lstGameObj[11];
		m_HeadSprite = att.m_lstSprite[0];

    }

	private void SetHeadIcon(bool isShow)
	{
		// The head object is toggled only when its state differs. When hiding, the method returns
		// early so no table lookups run.
		if(m_PlayerHead.activeSelf != isShow)
		{
			m_PlayerHead.SetActive(isShow);
		}
		
		if(!isShow)
		{
			return;
		}

		Tab_OccupationBase occupationTable = DataInstance<Tab_OccupationBase>.Instance.GetDataById(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
		// The lookup is skipped when no occupation row exists or its RoleBaseId is -1, which
		// leaves the previous head sprite in place.
		if ( occupationTable != null && occupationTable.RoleBaseId != -1)
        {
			// A Sex value of 2 picks the female model; any other value uses the default model.
			int charModelId = Singleton<ObjManager>.Instance.MainPlayer.Sex == 2 ? occupationTable.FemaleModel : occupationTable.DefaultModel;
            Tab_CharModel charModelTable = DataInstance<Tab_CharModel>.Instance.GetDataById(charModelId);
            m_HeadSprite.spriteName = charModelTable.HeadPic;
        }
	}

	private void SetLabelColor(bool isShow)
	{
		// Only the normal labels change color: FFEAC5 for the current scene, B8D7FF otherwise.
		if(isShow)
		{
			m_normalNameLabel.color = Utils.GetColorByString("FFEAC5");
			m_normalLevelLabel.color = Utils.GetColorByString("FFEAC5");
		}
		else
		{
			m_normalNameLabel.color = Utils.GetColorByString("B8D7FF");
			m_normalLevelLabel.color = Utils.GetColorByString("B8D7FF");
		}
	}
}
