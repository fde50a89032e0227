/*
 * Fills one entry of a list of upcoming functions from a Tab_FunctionPrepare row, comparing the
 * row's ID with the current entry ID. Rows below the current ID show as done, the current one gets
 * the in-progress text and effect, and later ones get the lock icon and grey styling from
 * SetUnlock. It also builds the unlock-condition text and a 0 to 1 progress value for the slider.
 */
using UnityEngine;
using Garrevex;
using Games;

internal class FuncPerItem : ComponentBase
{
    #region Fields

    private UISlider slider;
    private GameObject m_LockIconObj;
    private GameObject m_ingLabelObj;
    private GameObject m_effect;
    private UILabel m_ingLabel;

    private UISprite m_bgIcon;
    private GrayUISprite m_chapterIcon;
    private UILabel m_Title;
    private UILabel m_TitleName;
    private UILabel m_LimitTips;

    #endregion

    #region Methods
    /// <summary>
    /// References come by fixed index from this object's AttributeList; InitItem calls this every
    /// time before using them.
    /// </summary>
    private void InitInspector()
    {
        AttributeList vAttr = this.transform.GetComponent<AttributeList>();

        var vObjs = vAttr.m_lstGameObj;
        slider = vObjs[0].GetComponent<UISlider>();
        m_LockIconObj = vObjs[1];

        m_ingLabelObj = vObjs[2];
        m_ingLabel = vObjs[2].GetComponent<UILabel>();

        m_bgIcon = vObjs[3].GetComponent<UISprite>();
        m_chapterIcon = vObjs[4].GetComponent<GrayUISprite>();

        m_effect = vObjs[5];

        var vLabels = vAttr.m_lstLabel;
        m_Title = vLabels[0];
        m_TitleName = vLabels[1];
        m_LimitTips = vLabels[2];
    }
    public void InitItem(Tab_FunctionPrepare vData, int curId)
    {
        InitInspector();

        this.m_Title.text = vData.ChapterName;
        this.m_TitleName.text = vData.FunctionName;
        this.m_chapterIcon.spriteName = vData.FuncIcon;
        this.m_chapterIcon.MakePixelPerfect();

        this.m_ingLabel.text = (vData.ID == curId) ? StrDictionary.GetClientDictionaryString(60000027) : StrDictionary.GetClientDictionaryString(60000052);
        m_ingLabelObj.SetActive(vData.ID <= curId);
        this.m_LockIconObj.SetActive(vData.ID > curId);

        string strMissionName = string.Empty;
        string strRoleLevel =Utils.GetLvlString(vData.FuncClass);

        // Mission-based rows name the mission, using one format for unlock type 1 and another
        // otherwise; a missing mission row shows "-1".
        if (vData.MissionID != -1)
        {
            var mission = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vData.MissionID);
            if(null == mission)
            {
                strMissionName = "-1";
            }
            else if (vData.UnlockType == 1)
            {
                strMissionName = StrDictionary.GetClientDictionaryString(1662306, strRoleLevel, mission.MissionName);
            }
            else
            {
                strMissionName = StrDictionary.GetClientDictionaryString(1662308, strRoleLevel, mission.MissionName);
            }
        }
        else if (vData.UnlockType == 3)
        {
            // Integer division keeps the tens of the player's MenPai and adds FuncClass, e.g. 23
            // becomes 20, plus FuncClass 2 gives change-job row 22; if that row is missing the
            // text stays empty.
            var menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10 + vData.FuncClass;
            
            var change = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(menpai);
            if (null != change)
            {
                strMissionName = StrDictionary.GetClientDictionaryString(14620, change.AdvancedName);
            }
        }
        else
        {
            strMissionName = strRoleLevel + StrDictionary.GetClientDictionaryString(1662021);
        }

        m_LimitTips.text = strMissionName;

        float val = 0f;
        float curRoleLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // Unlock type -1 measures level against the required level, e.g. level 30 for FuncClass 40
        // gives 0.75.
        if (vData.UnlockType == -1)
        {
            val = curRoleLevel / vData.FuncClass;
        }
        if (vData.UnlockType == 0)
        {
            var missions = DataInstance<Tab_MissionBase>.Instance.ListData;
            // Unlock type 0 compares 1-based positions in the mission table: the current main
            // mission at position 10 and the target at 20 gives 0.5. A target not found in the
            // list yields IndexOf -1, so thisMis is 0 and the bar is full.
            float curMis = missions.IndexOf(DataInstance<Tab_MissionBase>.Instance.GetDataById(GameManager.gameManager.MissionManager.CurMainMissionId)) + 1;
            float thisMis = missions.IndexOf(DataInstance<Tab_MissionBase>.Instance.GetDataById(vData.MissionID)) + 1;

            if (thisMis != 0)
            {
                val = curMis / thisMis;
            }
            else
            {
                val = 1;
            }
        }

        // NaN, such as from 0 / 0, becomes 0, and anything over 1 is clamped so the slider is not
        // overfilled.
        if (float.IsNaN(val)) val = 0;

        if (val > 1) val = 1;
        this.slider.value = val;

        if (vData.ID > curId)
        {
            this.SetUnlock();
        }

        this.m_effect.SetActive(vData.ID == curId);
    }

    /// <summary>
    /// Applies locked styling: locked background, grey chapter icon, and grey title, gradient and
    /// status label colours.
    /// </summary>
    private void SetUnlock()
    {
        this.m_bgIcon.spriteName = "bg_Locked";
        this.m_chapterIcon.SetGray();

        this.m_Title.color = Utils.GetColorByString("dce4ec");
        this.m_TitleName.gradientTop = Utils.GetColorByString("e3e3e3");
        this.m_TitleName.gradientBottom= Utils.GetColorByString("8c8c8c");

        this.m_ingLabel.color = Utils.GetColorByString("818181");
    }
    #endregion
}
