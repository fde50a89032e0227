/*
 * Hosts the renewal panel. While enabled it listens for Event_UpdateShouHuPanel and passes the
 * received item to the ShouHuRenewTag child it attaches in InitInspector. It also renders a 3D
 * preview of the item into m_TexModel through a FakeObject. The preview is kept between shows and
 * rebuilt only when the item id changes; OnDisable hides it, and OnDestroy hides and drops it.
 * Enabling the panel also closes two other panels and clears the guild warehouse flag.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Garrevex;
using Games.Item;
using Games.FakeObject;
using Games.LogicObj;

public class ShouHuRenew : ComponentBase
{
    private UITexture m_TexModel;
    private ShouHuRenewTag m_ShouHuRenewTag;
    private FakeObject m_FakeObj;
    /// <summary>
    /// Item id the current preview was built for; -1 until one is built.
    /// </summary>
    private int m_nFakeObjItemId = -1;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        UIManager.CloseUI((int)UIConfig.EquipAdvSelect);
        UIManager.CloseUI((int)UIConfig.Skill_EquipHandbook_Detail);

        GameManager.gameManager.PlayerDataPool.IsGetEquipByGuildWarehouse = false;

        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_UpdateShouHuPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_UpdateShouHuPanel, Init);
        DisVar();
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// Null items are ignored; otherwise the child tag is refreshed before the preview.
    /// </summary>
    public void Init(CItem vCItem)
    {
        if (vCItem == null)
            return;

        if (m_ShouHuRenewTag != null)
            m_ShouHuRenewTag.Init(vCItem);

        ShowTexModel(vCItem.ItemId);
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        GameObject goShouHuTag = attrList.m_lstGameObj[0];
        if (goShouHuTag != null)
            m_ShouHuRenewTag = this.CheckAndAddComp<ShouHuRenewTag>(goShouHuTag);

        m_TexModel = attrList.m_lstTexture[0];

        // The first button closes this panel.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    void InitVar()
    {
        m_FakeObj = null;
    }

    private void ResetInspector()
    {
        m_TexModel = null;
        m_ShouHuRenewTag = null;
    }

    void ResetVar()
    {
        // Hides the preview with argument true and drops it, so the next ShowTexModel builds a new
        // one.
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
            m_FakeObj = null;
        }

    }

    void DisVar()
    {
        // Hides the preview with argument false but keeps the object, so a later ShowTexModel with
        // the same id can reshow it.
        if (m_FakeObj != null)
            m_FakeObj.HideFakeObj(false);
    }

    void OnClickClose()
    {
        UIManager.CloseUI((int)UIConfig.SHRenewPanel);
    }

    private void ShowTexModel(int nItemId)
    {
        // The preview is built for the item id passed in. Later calls with the same id only reshow it;
        // a different id rebuilds it.
        if (m_nFakeObjItemId != nItemId)
        {
            ResetVar();
        }

        if (m_FakeObj == null)
        {
            Tab_ShouHuBase tabShouHuBase = DataInstance<Tab_ShouHuBase>.Instance.GetDataById(nItemId);
            // A missing table row or a FakeObjRenewId of -1 means there is no preview, and the
            // texture is hidden.
            if (tabShouHuBase != null && tabShouHuBase.FakeObjRenewId != -1)
            {
                m_FakeObj = new FakeObject();
                m_nFakeObjItemId = nItemId;
                m_FakeObj.initFakeObject(tabShouHuBase.FakeObjRenewId,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1,
                -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow,
                null, null, -1, -1,
                MODEL_BG_TYPE.NONE,
                 RENDER_MODE.RDTEX,
                 ROTATE_TYPE.NONE);

                // The texture shows the render target of the camera on the scene's FakeObjRoot.
                m_TexModel.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
                m_TexModel.gameObject.SetActive(true);

                // Two specific item ids place the texture at x 191; all others place it at x -152.
                if ((nItemId == 110010043) || (nItemId == 110010053))
                    m_TexModel.transform.localPosition = new Vector3(191f, 128f, 0f);
                else
                    m_TexModel.transform.localPosition = new Vector3(-152f, 128f, 0f);
            }
            else
                m_TexModel.gameObject.SetActive(false);
        }
        else
            m_FakeObj.ShowFakeObj();
    }
}
