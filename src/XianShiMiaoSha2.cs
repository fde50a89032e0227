using System;
using System.Linq;
using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class XianShiMiaoSha2:ComponentBase
{
    private UITexture m_FakeTexture;
    private UIScrollView m_SV;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private UILabel m_Time;
    private UILabel m_Buy;
    private int m_RmbId;
    private int m_ClientConfigId;
    private FakeObject m_FakeObj;
    private int m_BitNum;
    private GameObject m_ItemRoot01;
    private void InitVariables()
    {
        m_RmbId = 42001;
        m_ClientConfigId = 62002;
        m_FakeObj = new FakeObject();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemAddType.Target);
        m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    void InitInspector()
    {
        var _attrList = GetAttrList();
        var _gameObjectList = _attrList.m_lstGameObj;
        var _labelList = _attrList.m_lstLabel;
        var _buttonList = _attrList.m_lstUIButton;
        m_FakeTexture = _gameObjectList[0].GetComponent<UITexture>();
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_SV = _gameObjectList[1].GetComponent<UIScrollView>();
        m_Grid = _gameObjectList[2].GetComponent<UIGrid>();
        m_Item = _gameObjectList[3];
        m_Time = _gameObjectList[4].GetComponent<UILabel>();
        m_Buy = _gameObjectList[5].GetComponent<UILabel>();

        _buttonList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        _buttonList[1].onClick.Add(new EventDelegate(OnBuyBtnClick));

    }

    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }
    void Start()
    {
        OnShow();
    }
    public override void OnEnable()
    {
    }
    
    public override void Update()
    {
        SetTimeInfo();
        
    }

    public override void OnDisable()
    {
    }
    
    void Dispose()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }

    }

    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }
    
    public void OnShow()
    {
        SetRightInfo();
    }
    public void OnHide()
    {
    }

    void SetLeftInfo()
    {
        var serverDate = Tab_ClientConfig.Instance.GetDataById(m_ClientConfigId);
        if (serverDate == null)
        {
            return;
        }

        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != serverDate.Param)
        {
            m_FakeObj.initFakeObject(serverDate.Param, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null,
                null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }
    void SetRightInfo()
    {
        SetItemInfo();
        SetBtnInfo();
    }

    void SetItemInfo()
    {
        Tab_RMB rmb = Tab_RMB.Instance.GetDataById(m_RmbId);
        if (rmb == null)
        {
            return;
        }
        
        NGUITools.HideChildren(m_Grid, m_ItemRoot01, 0);
        for (int i = 0; i < rmb.ItemIdList.Count; i++)
        {
            if (rmb.ItemIdList[i] < 0)
            {
                continue;
            }

            var item = new CItem();
            item.ItemId = rmb.ItemIdList[i];
			item.ItemCount = rmb.ItemCountList[i];  

            GameObject _itemObj = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_Item);
            var _script = CheckAndAddComp<UIItemCtrl>(_itemObj, true);
            _script.gameObject.SetActive(true);
            _script.ChangeItem(item, m_BitNum);
            _script.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        
        m_Grid.Reposition();
    }

    void SetTimeInfo()
    {
        DateTime endTime = Garrevex.TimeCheckHelp.GetTime(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SeckillExpiry));
        DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        if (serverTime > endTime)
        {
            UIManager.SetLabel(m_Time,"[34BA45]"+StrDictionary.GetClientDictionaryString(34615));
            return;
        }
        TimeSpan actTime = endTime - serverTime;
        StringBuilder sb = MyStrBuilder.Get();
        if (actTime.Hours != 0)
        {
            sb.Append(actTime.Hours);
            sb.Append(":");
        }
        sb.Append(actTime.Minutes.ToString("D2"));
        sb.Append(":");
        sb.Append(actTime.Seconds.ToString("D2"));
        sb.Append(".");
        sb.Append((actTime.Milliseconds/10).ToString("D2"));
        string strTime = sb.ToString();
        MyStrBuilder.Recycle(sb);

        UIManager.SetLabel(m_Time, StrDictionary.GetClientDictionaryString(590038, strTime));
    }

    void SetBtnInfo()
    {
        Tab_RMB rmb = Tab_RMB.Instance.GetDataById(m_RmbId);
        if (rmb == null)
        {
            return;
        }
        UIManager.SetLabel(m_Buy, StrDictionary.GetClientDictionaryString(40002004,rmb.Price/100));
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI((int)systemid.XianShiMiaoSha2);
    }
    void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Tab_RMB rmb = Tab_RMB.Instance.GetDataById(m_RmbId);
        if (rmb == null)
        {
            return;
        }
        PlayerData _playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        int payCur = rmb.ShopId>0 ? 1:(rmb.Price / 100); 

        Utils.Pay(
            rmb.Name,
            rmb.ID,
            1,
            rmb.Price / 100,
            rmb.Name,
            _playerData.Money.GetMoney_YuanBao(),
            ObjManager.Instance.MainPlayer.GUID.ToString(),
            _playerData.MainPlayerBaseAttr.Level,
            _playerData.MainPlayerBaseAttr.RoleName,
            loginInfo.AccData.m_nServerId.ToString(),
            loginInfo.AccData.m_strServerName,
            _playerData.VipLvl.ToString(),
            rmb.PlatformProductId,
            rmb.ShopId,
            payCur.ToString()
#if !MSDKHYGAME&&!MSDK_WEGAME&&!BELNONEX
            ,false
#endif      
            
            );
        
        UIManager.CloseUI((int)systemid.XianShiMiaoSha2);
    }
}
