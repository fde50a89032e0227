/*
 * Shows the player's model for a fixed time and then closes itself. Awake finds the children,
 * wires the button and calls OnEnable. OnEnable closes tip UIs, builds the model, starts a
 * countdown and stops auto search. Closing by the button or at the end of the countdown closes UI
 * 259, starts mission path search for unit 61 if it exists, and opens UI 292.
 */
using ProtoBuf;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using Garrevex;
using Games.FakeObject;
using Games.GlobeDefine;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class BloodShowUI : ComponentBase
{
    private FakeObject m_BigIcon;
    private UITexture texFakeObj;
    private GameObject effectPoint;
    private UILabel timeLabel;
    private UILabel desLabel;
    private UIButton m_btnClose;

    public override void Awake()
    {
        texFakeObj = transform.Find("ModelPanel/FakeObject").GetComponent<UITexture>();
        effectPoint = transform.Find("btn/EffectPoint").gameObject;
        timeLabel = transform.Find("btn/Label").GetComponent<UILabel>();
        desLabel = transform.Find("ModelPanel/Right/Label").GetComponent<UILabel>();
        m_btnClose = transform.Find("btn").GetComponent<UIButton>();
        m_btnClose.onClick.Add(new EventDelegate(OnClickClose));
        OnEnable();
    }

    public override void OnEnable()
    {
        UIManager.CloseAllTipUI();
        Init();
        GameManager.gameManager.AutoSearch.Stop();
    }

    public override void OnDisable()
    {
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(true);
        }
    }

    public void Init()
    {
        // The FakeObject is kept across enables and only re-initialised.
        if (m_BigIcon == null)
        {
            m_BigIcon = new FakeObject();
        }
        desLabel.text = StrDictionary.GetClientDictionaryString(14523);
        // The model ID is MenPai / 10 + 599999 with integer division, so MenPai 20 gives 600001.
        m_BigIcon.initFakeObject(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 + 599999, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null,-1,-1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        m_BigIcon.HideWeapons();
        // The UITexture displays the render texture of the FakeObjRoot camera, where the model is
        // drawn in RDTEX mode.
        texFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        texFakeObj.gameObject.SetActive(true);
        AddAndProcessCoroutine(AutoClickAfterWait(10));
    }

    private System.Collections.IEnumerator AutoClickAfterWait(int WaitTime)
    {
        timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, WaitTime);
        int LeftTime = WaitTime;
        // The label counts down once per second, from 10 to 0 for the call in Init, and then
        // closes the UI as if the button were clicked.
        for (int i = 0; i < WaitTime; i++)
        {
            yield return new WaitForSeconds(1f);
            LeftTime--;
            timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, LeftTime);
        }
        OnClickClose();
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(259);
        Garrevex.MissionUnit vUnit = GameManager.gameManager.MissionManager.GetMissionUnit(61);
        if (vUnit != null)
        {
            GameManager.gameManager.MissionManager.OnMissionPathSearch(vUnit);
        }
        Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(60);
        if (vData != null)
        {
            UIManager.ShowUI(292, (bool bSync, object[] vParam) =>
            {
                // Fires once UI 292 is shown, passing function row 60 and 0.
                CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 0);
            });
        }
    }
}
