/*
 * Fills the marriage info page: Awake binds widgets from the AttributeList by index, spawns the
 * effect prefab and wires three buttons, while Init builds the date label, both names and the two
 * figures. One figure is a fake object whose camera's target texture is shown in m_Texture1, and
 * the other is drawn by the UIModel; which of player and partner goes where depends on the
 * player's sex. Event_CloseMarryPlayer toggles both figures, and OnDestroy clears the button
 * handlers, hides the fake object and destroys the effect. The buttons path to the matchmaker NPC
 * or open the wedding and anniversary windows.
 */
using Games.LogicObj;
using UnityEngine;
using Games.FakeObject;
using Garrevex;
using Games.GlobeDefine;
using System.Collections.Generic;
using System;

public class MarryFriendUI : ComponentBase
{
    public UITexture m_Texture1;

    public UIModel m_Model;

    public UILabel m_TimeLabel;

    /// <summary>
    /// Created once in InitModel and reused on later calls; OnDestroy hides it.
    /// </summary>
    public Games.FakeObject.FakeObject m_FakeObj1 = null;

    public Games.FakeObject.FakeObject m_FakeObj2 = null;

    public UILabel m_Label_1;

    public UILabel m_Label_2;

    public GameObject m_Go_1;

    public GameObject m_Go_2;

    public GameObject m_My_Time;

    private GameObject m_EffectPrefab = null;

    private GameObject m_EffectRoot = null;

    /// <summary>
    /// Instance of m_EffectPrefab under m_EffectRoot, created only while this field is null and
    /// destroyed in OnDestroy.
    /// </summary>
    private GameObject m_EffectObj = null;

    private const int HongNiangId = 100064;//媒婆的baseId

    private AttributeList m_attrlist = null;

    public override void Awake()
    {
        // Widgets come from fixed indexes, so the prefab's lists must keep this order: one
        // texture, six game objects, and at least three labels and three buttons.
        m_attrlist = this.GetAttrList();

        m_Texture1 = m_attrlist.m_lstTexture[0];

        m_Model = this.CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[0]);

        m_TimeLabel = m_attrlist.m_lstLabel[0];

        m_Label_1 = m_attrlist.m_lstLabel[1];
        
        m_Label_2 = m_attrlist.m_lstLabel[2];

        m_Go_1 = m_attrlist.m_lstGameObj[1];

        m_Go_2 = m_attrlist.m_lstGameObj[2];

        m_My_Time = m_attrlist.m_lstGameObj[3];

        m_EffectPrefab = m_attrlist.m_lstGameObj[4];

        m_EffectRoot = m_attrlist.m_lstGameObj[5];

        if (m_EffectObj == null)
            m_EffectObj = NGUITools.AddChild(m_EffectRoot, m_EffectPrefab);
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnClickBtn));

        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnClickJieHunLiuCheng));
        
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(this.OnClickJiNianRi));

        // Called directly so the close event listener exists as soon as Awake ends.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, ClosePlayer);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, ClosePlayer);
    }

    public override void OnDestroy()
    {
        // Unregisters the close event first, then clears the handlers only if the AttributeList
        // still exists, since a destroyed Unity object tests false.
        OnDisable();

        if (m_attrlist)
        {
            for (int i = 0; i < m_attrlist.m_lstUIButton.Count; i++)
            {
                m_attrlist.m_lstUIButton[i].onClick.Clear();
            }
        }
                
        //销毁临时物体
        if (m_FakeObj1 != null)
        {
            m_FakeObj1.HideFakeObj(true);
        }
        
        //销毁特效物体
        if (m_EffectObj != null)
            GameObject.Destroy(m_EffectObj);

    }

    /// <summary>
    /// Must run after Awake, because InitModel uses every field bound there.
    /// </summary>
    public void Init()
    {
        InitModel();
    }

    //显示隐藏其他UI玩家
    /// <summary>
    /// 关闭玩家
    /// </summary>
    /// <param name="bflag"></param>
    private void ClosePlayer(bool bflag)
    {
        // Each object is toggled only when its state differs, so repeated events with the same
        // flag change nothing.
        if (m_Texture1.gameObject.activeSelf != bflag)
        {
            m_Texture1.gameObject.SetActive(bflag);
        }
        if (m_Model.gameObject.activeSelf != bflag)
        {
            m_Model.gameObject.SetActive(bflag);
        }
    }

    private void InitModel()
    {
        //结婚日期
        if (GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0)
        {
            // With no partner, the date row is hidden and the label holds a placeholder text.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2030380);//没有配偶,建立婚姻关系时间
            if (m_My_Time.gameObject.activeSelf)
                m_My_Time.gameObject.SetActive(false);
        }
        else
        {
            // PartnerDate is scaled by 10,000 into DateTime ticks of 100 ns, so it counts
            // milliseconds from year 1; e.g. 1,000 becomes 10,000,000 ticks, one second.
            DateTime vDateTime = new DateTime(GameManager.gameManager.PlayerDataPool.PartnerDate * 10000);
            m_TimeLabel.text = vDateTime.ToString("yyyy-MM-dd");//建立婚姻关系时间
        }

        if (m_FakeObj1 == null)
            m_FakeObj1 = new Games.FakeObject.FakeObject();

        //显示人物模型
        if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)EGender.Male)
        {
            //setPlayerUILabel
            m_Label_1.text = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;

            m_Label_2.text = GameManager.gameManager.PlayerDataPool.PartnerName;

            // For a male player, the partner is drawn through the fake object and texture and the
            // player through the UIModel; the else branch swaps both the name slots and these
            // roles.
            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                // Fake object id is 92000 + (school / 10 - 1) * 2 + 1; e.g. school 23 gives 92003.
                m_FakeObj1.initFakeObject((GameManager.gameManager.MarryManager.GetParnetMenPai() / 10 - 1) * 2 + 2 + 92000 - 1,
                   GameManager.gameManager.ActiveScene.FakeObjTrans,
                   GameDefine_Globe.EFakeObjType.MarryModel,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   GameManager.gameManager.MarryManager.GetParnetMenPai(),
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   EFakeObjActivityAvatarType.Type_UIShow,
                   null,
                   GameManager.Instance.PlayerDataPool.PartnerKneadfaceData,
                   GameManager.Instance.PlayerDataPool.PartnerHairId,
                   GameDefine_Globe.INVALID_ID,
                   MODEL_BG_TYPE.NONE,
                   RENDER_MODE.RDTEX,
                   ROTATE_TYPE.NONE);

                // The figure appears by pointing the texture at the render target of the fake
                // object root's camera.
                m_Texture1.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
                if (!m_Texture1.gameObject.activeSelf)
                    m_Texture1.gameObject.SetActive(true);
            }
            else
            {
                if (!m_Go_2.activeSelf)
                    m_Go_2.SetActive(true);

                // With no partner, this overwrites the partner name set above with a placeholder
                // and shows m_Go_2.
                m_Label_2.text = StrDictionary.GetClientDictionaryString(2030381);
            }

            // The school id is rounded down to a multiple of ten, e.g. 23 reads row 20.
            Tab_OccupationBase tab = DataInstance<Tab_OccupationBase>.Instance.GetDataById(
           GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10);
            if (tab != null)
            {
                Tab_CharModel charm = null;
                Tab_UIModel uim = null;
                charm = DataInstance<Tab_CharModel>.Instance.GetDataById(tab.DefaultModel);
                // UI model id is 9101 + (school / 10 - 1) * 2 + 1, e.g. school 23 gives 9104; the
                // model is shown only if both rows exist.
                uim = DataInstance<Tab_UIModel>.Instance.GetDataById(9101 + (int)(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1) * 2 + 1);

                if (charm != null && uim != null)
                {
                    m_Model.ShowMainPlayerUIModel(charm.ResPath, uim.Id, TipsPreviewType.Fit, uim.Id);
                }
            }
        }
        else
        {
            //setPlayerUILabel
            m_Label_2.text = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;

            m_Label_1.text = GameManager.gameManager.PlayerDataPool.PartnerName;

            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                // Like the player's own lookup, the partner's school id is rounded down to a
                // multiple of ten.
                Tab_OccupationBase tab2 = DataInstance<Tab_OccupationBase>.Instance.GetDataById(
               GameManager.gameManager.MarryManager.GetParnetMenPai() / 10 * 10);
                if (tab2 != null)
                {
                    Tab_CharModel charm2 = null;
                    Tab_UIModel uim2 = null;
                    charm2 = DataInstance<Tab_CharModel>.Instance.GetDataById(tab2.DefaultModel);
                    uim2 = DataInstance<Tab_UIModel>.Instance.GetDataById(9101 + (int)(GameManager.gameManager.MarryManager.GetParnetMenPai() / 10 - 1) * 2 + 1); 

                    if (charm2 != null && uim2 != null)
                    {
                        m_Model.ShowParnerUIModel(charm2.ResPath, uim2.Id, TipsPreviewType.Fit, uim2.Id);
                    }
                }
            }
            else
            {
                // With no partner, the slot gets a placeholder name and m_Go_1 is shown, and no
                // UIModel call is made.
                m_Label_1.text = StrDictionary.GetClientDictionaryString(2030381);

                if (!m_Go_1.activeSelf)
                    m_Go_1.SetActive(true);
            }

            // The player's own figure uses the skin row of the equipped hair; without that row the
            // fake object is not initialized on this call.
            Tab_PlayerSkinBase vData4 = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.Instance.PlayerDataPool.AvatarData.EquipHairId);

            if (vData4 != null)
            {
                m_FakeObj1.initFakeObject((GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1) * 2 + 2 + 92000 - 1,
                   GameManager.gameManager.ActiveScene.FakeObjTrans,
                   GameDefine_Globe.EFakeObjType.MarryModel,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   GameDefine_Globe.INVALID_ID,
                   EFakeObjActivityAvatarType.Type_UIShow,
                   null,
                   GameManager.Instance.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData,
                   vData4.ModelID,
                   GameDefine_Globe.INVALID_ID,
                   MODEL_BG_TYPE.NONE,
                   RENDER_MODE.RDTEX,
                   ROTATE_TYPE.NONE);
            }

            m_Texture1.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
            if (!m_Texture1.gameObject.activeSelf)
                m_Texture1.gameObject.SetActive(true);
        }
    }

    void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        if (resObj == null)
        {
            return;
        }
        List<object> vListParam = param2 as List<object>;
        CombineSmrMgr vSmrMgr = this.CheckAndAddComp<CombineSmrMgr>(resObj);
        if (resObj.GetComponent<AttributeList>() != null)
        {
            vSmrMgr.ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;
            vSmrMgr.m_OtherPlayerKneadFaceData = (WELTATROKneadFaceFinalData)vListParam[0];
            vSmrMgr.m_OtherBody = (int)vListParam[1];
            vSmrMgr.m_OtherFaceId = vSmrMgr.m_OtherPlayerKneadFaceData.FacePrefabId;
            vSmrMgr.m_OtherHairId = (int)vListParam[2];
        }
        vSmrMgr.InitFace();

        vSmrMgr.Init(false);
    }

    //点击查看与媒婆对话
    public void OnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);
        // Returns without pathing if the NPC table has no row for HongNiangId.
        Tab_SceneNpc nextNpc = DataInstance<Tab_SceneNpc>.Instance.GetDataById(HongNiangId);

        if ( nextNpc == null )
        {
            return;
        }
        AutoSearchPoint vPoint = new AutoSearchPoint(nextNpc.SceneID, nextNpc.PosX, nextNpc.PosZ, GameDefine_Globe.INVALID_ID);
        vPoint.ChangeSenceType = 2;
        GameManager.gameManager.AutoSearch.BuildPath(vPoint, true, true, 2, this.OnSelectNPC, 1008037);
    }

    private void OnSelectNPC(object[] vParams)
    {
        // The first parameter is read as an NPC base id and looked up among characters in the
        // scene.
        int vNpcId = (int)vParams[0];

        Obj_Character target = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(vNpcId, true);
        if (target != null)
        {
            // The target is selected only if found; the marriage window closes either way.
            ObjManager.Instance.MainPlayer.OnSelectTarget(target, true);
        }

        //关闭当前UIMarryFriend: the marriage window that holds this page
        UIManager.CloseUI((int)EUIID.EUID_Marry);
    }

    //打开结婚流程
    public void OnClickJieHunLiuCheng()
    {
        UIManager.ShowUI((int)EUIType.UIPopWedding);
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);
    }

    //打开结婚纪念日
    public void OnClickJiNianRi()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);
        UIManager.ShowUI((int)EUIType.UIMarriageAnniversary);
    }
}
