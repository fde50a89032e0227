/*
 * Fills one boss entry of the first-kill ranking list. Init walks three tables in turn, from the
 * world boss row to its base attribute row and then to its character model row, to show the boss
 * level and queue the head texture load. The killed image and the red marker come from a mission
 * flag and a mission data value. SetButtonSelect and SetRedPoint check their targets for null, so
 * calling them before Init does nothing and throws nothing.
 */
using UnityEngine;
using Garrevex;

/// <summary>
/// 首杀排行 Boss边框组件
/// </summary>
class BossFirstKillTab : ComponentBase
{
    #region Member
    private GameObject m_redPoint = null;                                  //红标
    private GameObject m_getKilled = null;                                 //已被击杀
    private GameObject m_selected = null;                                  //Boss选中图片
    private GrayUITexture m_BossTex = null;
    private UILabel m_level = null;                                        //Boss等级
    /// <summary>
    /// Starts at -1 until a caller sets RealIndex; nothing in this class reads it.
    /// </summary>
    private int m_RealIndex = -1;

    public int RealIndex
    {
        get { return m_RealIndex; }
        set { m_RealIndex = value; }
    }

    #endregion

    #region Inspector
    /// <summary>
    /// Slots are positional: game objects 0 to 3 are the red marker, boss texture, selection image
    /// and killed image, and label 0 is the level, so reordering the attribute list breaks this
    /// mapping.
    /// </summary>
    private void InitAttribute()
    {
        AttributeList attrList = GetAttrList();
        m_redPoint = attrList.m_lstGameObj[0];
        m_BossTex = attrList.m_lstGameObj[1].GetComponent<GrayUITexture>();
        m_selected = attrList.m_lstGameObj[2];
        m_getKilled = attrList.m_lstGameObj[3];
        m_level = attrList.m_lstLabel[0];
    }

    #endregion Inspector

    #region Method
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="worldBossId"></param>
    public void Init( int worldBossId )
    {
        // Binding comes first, so the fields are set even when a lookup below fails and returns
        // early.
        InitAttribute();

        Tab_WorldBoss worldBossTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById( worldBossId );
        // A missing row returns early and leaves the level, texture, killed image and red marker
        // as they were.
        if( worldBossTab == null )
        {
            return;
        }
        // The world boss row's Param is used as the role base attribute ID.
        Tab_RoleBaseAttr bossAttrTab = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById( worldBossTab.Param );
        if ( bossAttrTab == null )
        {
            return;
        }

        //获取数据
        m_level.text = bossAttrTab.Level.ToString();

        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById( bossAttrTab.CharModelID );
        if ( charModel != null )
        {
            // A load is queued only when HeadPic is non-empty and has no "Nil" in it, e.g. HeadPic
            // "X" loads "Texture/BossIcon/X"; otherwise an error naming the CharModel ID is
            // logged.
            if( !string.IsNullOrEmpty( charModel.HeadPic ) && !charModel.HeadPic.Contains( "Nil" ) )
            {
                GameManager.gameManager.ABManager.AddLoadTask(
                    new TexutrueLoadTask( "Texture/BossIcon/" + charModel.HeadPic, m_BossTex, null ) );
            }
            else
            {
                LogModule.ErrorLog( ("表 Tab_CharModel ID 為 "+ bossAttrTab.CharModelID.ToString() + " 的數據沒有給BOSS配置頭像！請找相關策劃！") );
            }
        }

        //领取击杀奖励
        bool isMissionFlag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById( (EMissionFlagId)(worldBossTab.WorldBossKillMFid) );
        m_getKilled.SetActive( isMissionFlag );

        if( isMissionFlag )                                                                //如果击杀boss却未领取奖励
        {
            int missionDataValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( (EMissionDataId)(worldBossTab.GetRewardMdId) );
            // The red marker shows only when the flag is set and the value is zero or less, e.g.
            // value 0 shows it and value 1 hides it.
            bool isNoRewardGet = missionDataValue > 0;

            SetRedPoint( !isNoRewardGet );                                                 //未获取,设置红标显示
        }
        else
        {
            SetRedPoint( false );
        }
    }

    /// <summary>
    /// 设置Boss边框是否被选中
    /// </summary>
    /// <param name="isSelect"></param>
    public void SetButtonSelect( bool isSelect )
    {
        if( m_selected != null )                                                            //如果Boss被选中,显示选中图片        
        {
            m_selected.SetActive( isSelect );            
        }
    }

    /// <summary>
    /// 设置边框红标
    /// </summary>
    /// <param name="isShow"></param>
    public void SetRedPoint( bool isShow )
    {
        if( m_redPoint != null )
        {
            m_redPoint.SetActive( isShow );
        }
    }

    #endregion Method
}
