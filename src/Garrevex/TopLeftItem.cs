/*
 * Draws one row of the ShenYu camp ranking. Awake binds the sprites and labels from the attribute
 * list. ShenYuMainPanel.UpdateCampRank then calls InitLeftItem once per camp with its sorted rank,
 * points and flag count.
 */
using Games.GlobeDefine;
using UnityEngine;

namespace Garrevex
{
    public class TopLeftItem : ComponentBase
    {
        private UnityEngine.GameObject m_MyCamp;
        private UISprite m_Name;
        private UISprite m_Rank;
        private UISprite m_ZhenYingName;
        private UILabel m_ZhanGongCount;
        private UILabel m_FlagCount;
        private UILabel m_NameLabel1;
        private UILabel m_NameLabel2;

        public override void Awake()
        {
            InitAttribute();
        }

        private void InitAttribute()
        {
            AttributeList attr = GetAttrList();
            m_Name = attr.m_lstGameObj[0].GetComponent<UISprite>();
            m_MyCamp = attr.m_lstGameObj[1];
            m_Rank = attr.m_lstGameObj[2].GetComponent<UISprite>();
            m_ZhanGongCount = attr.m_lstLabel[0];
            m_FlagCount = attr.m_lstLabel[1];
            m_NameLabel1 = attr.m_lstLabel[2];
            m_NameLabel2 = attr.m_lstLabel[3];
            m_ZhenYingName = attr.m_lstSprite[0];
        }

        /// <summary>
        /// Red, Blue and Yellow each set a background sprite and a camp-name sprite. Neutral and
        /// any other value leave both sprites as they were, which on a reused row means the
        /// previous camp's sprites stay.
        /// </summary>
        public void InitLeftItem(ESceneCamp CampType, bool bOwnCamp, int Point, int FlagCount, int RankNum)
        {
            switch (CampType)
            {
                case ESceneCamp.Type_Red:
                    m_Name.spriteName = "Bg_Red";
                    m_ZhenYingName.spriteName = "chiyan";
                    break;
                case ESceneCamp.Type_Blue:
                    m_Name.spriteName = "Bg_Blue";
                    m_ZhenYingName.spriteName = "bilan";
                    break;
                case ESceneCamp.Type_Yellow:
                    m_Name.spriteName = "Bg_Yellow";
                    m_ZhenYingName.spriteName = "manhuang";
                    break;
                case ESceneCamp.Type_Neutral:
                    break;
            }
            m_MyCamp.gameObject.SetActive(bOwnCamp);
            // RankNum is 0-based, so RankNum 0 selects "paiming_01" and RankNum 2 selects
            // "paiming_03".
            m_Rank.spriteName = "paiming_0" + (RankNum + 1).ToString();
            UIManager.SetLabel(m_ZhanGongCount, Point.ToString());
            UIManager.SetLabel(m_FlagCount, FlagCount.ToString());
        }
    }
}
