/*
 * Backs the disconnect and reconnect popups. Awake wires two buttons according to the GameObject's
 * name, and the handlers either ask the network layer to reconnect or log out and return to login.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using System.Collections;
using LitJson;

public class OfflineUILogic : ComponentBase
{
    private UIButton m_OkBtn;
    private UIButton m_CloseBtn;
    private UILabel m_ErrorTipLab;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        var strAttr = GetAttrList();
        //判断是否断线弹框
        if (null != gameObject && gameObject.name == "OfflineUI")
        {
            strAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
            strAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        }
        else
        {
            strAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnReconnect));
            strAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        }
        // The error label is optional; when present it shows NetworkSystem's errorMsg.
        if (strAttr.m_lstLabel.Count > 0)
        {
            m_ErrorTipLab = strAttr.m_lstLabel[0];
            UIManager.SetLabel(m_ErrorTipLab, NetworkSystem.Instance.errorMsg);
        }
    }

    void OnReconnect()
    {
        NetworkSystem.Instance.ClientReconnect();
    }


    //选择角色
    void SelectAccountBtnOnClick()
    {
        // In the editor, sound, analytics and SDK logout are skipped and login is reached at once.
        if (EnvUtils.IsUnity_Editor())
        {
            GameManager.Instance.BackToLogin();
            return ;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ClearAllCacheUI();
        SdkEvent.Dot("EVENT_LOGOUT");

        JsonData data = new JsonData();
        // Online time is the server time minus login time, divided by 1000: 90,500 gives 90.
        data["online_time"] = (int)((ServerTimeHelper.CurServerTime -
                       GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
        SdkEvent.DotShuShuTrack("logout",data.ToJson());
        ChanConnector.StartLogout();
        // Login is reached after 0.3 seconds through a coroutine started on StartCoroutineManager
        // rather than on this component.
        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }

    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    public override void OnEnable()
    {
        
    }
    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

}
