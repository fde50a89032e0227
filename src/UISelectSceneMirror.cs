/*
 * Lists the mirror instances of the running scene as clickable rows and lets the player switch to
 * one after a confirm box. Awake binds widgets and the mask click, then builds the rows. A row
 * click parses its index from the object name and stores it, and OnClickOk sends the scene change
 * with that index.
 */
using UnityEngine;
using Garrevex;

public class UISelectSceneMirror : ComponentBase
{
    private GameObject m_ItemSceneMirror;
    private UIGrid m_Grid;
    private UISprite m_BGSprite;
    private GameObject m_Mask;
    private GameObject m_ChanelPanel;
    private GameObject m_ChanelArrow;
    private UIPanel m_ScrollView;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_ItemSceneMirror = attr.m_lstGameObj[0];
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ChanelPanel = attr.m_lstGameObj[2];
        m_ChanelArrow = attr.m_lstGameObj[3];
        m_Mask = attr.m_lstGameObj[4];
        m_ScrollView = attr.m_lstGameObj[5].GetComponent<UIPanel>();
        m_BGSprite = attr.m_lstGameObj[6].GetComponent<UISprite>();
        UIEventListener.Get(m_Mask).onClick = CloseSelectPanel;
        Start();
    }

    void Start()
    {
        ShowSceneMirrorLst();
    }

    void ShowSceneMirrorLst()
    {
        // Nothing is built when the server reports no mirrors or the running scene has no table
        // row.
        int num = GameManager.Instance.ServerCfg.GetCurSceneMirrorCount();
        if (num <= 0)
        {
            return;
        }
        Tab_SceneClass tableSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.Instance.m_RunningScene);
        if (tableSceneClass == null)
        {
            return;
        }
        for (int i = 0; i < num; i++)
        {
            GameObject obj = NGUITools.AddChild(m_Grid.gameObject, m_ItemSceneMirror);
            obj.GetComponent<UISprite>().height = 50;
            // The label uses a one-based number, while the object name keeps the zero-based index
            // that OnSelectMirror parses.
            obj.GetComponentInChildren<UILabel>().text = tableSceneClass.Name + (i + 1).ToString() + StrDictionary.GetClientDictionaryString(1667115);
            obj.name = i.ToString();
            UIEventListener.Get(obj).onClick = OnSelectMirror;
        }

        int x = 0;
        int y = 0;
        int Width = 200;
        int Height = 185;
        int SpaceY = 0;
        Vector3 scrollPos;
        // Three or more rows get the taller 185 background and clip, fewer rows get 135; the
        // scroll position and grid offset are set to match.
        if (num >= 3)
        {
            m_BGSprite.height = 185;
            Height = 185;
            scrollPos = new Vector3(0, 20, 0);
            SpaceY = 62;
        }
        else
        {
            m_BGSprite.height = 135;
            Height = 135;
            scrollPos = new Vector3(0, -6, 0);
            SpaceY = 42;
        }

        m_ScrollView.baseClipRegion = new Vector4(x, y, Width, Height);
        m_ScrollView.transform.localPosition = scrollPos;
        m_Grid.transform.localPosition = new Vector3(0, SpaceY, 0);
        m_Grid.Reposition();
    }

    int m_nInstSelect = -1;
    void OnSelectMirror(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int index = -1;
        // Names that are not numbers, or indexes outside the current mirror count, are ignored.
        if (!int.TryParse(vGo.name, out index))
        {
            return;
        }
        if (index < 0 || index >= GameManager.Instance.ServerCfg.GetCurSceneMirrorCount())
        {
            return;
        }
        m_nInstSelect = index;
        // The confirm box shows the one-based number, and the list is collapsed at once.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30624, index + 1), "", OnClickOk);
        CloseSelectPanel(m_Mask);
    }

    public void OnClickOk()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Choosing the instance the player is already in only shows a tip; the stored row index is
        // compared directly with the current instance id.
        if (m_nInstSelect == GameManager.Instance.PlayerDataPool.CurSceneInstId)
        {
            MessageTipManager.ShowTips(30623);
            return;
        }
        // Movement and flight are stopped before the change request is sent.
        Singleton<ObjManager>.Instance.MainPlayer.StopMove();
        Singleton<ObjManager>.Instance.MainPlayer.StopFly();
        CG_ChangeSceneMirror msg = new CG_ChangeSceneMirror();
        msg.SceneInstId = m_nInstSelect;
        Singleton<ObjManager>.Instance.MainPlayer.ChangeScene(msg);
        UIManager.CloseUI(41);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(217);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void CloseSelectPanel(GameObject go)
    {
        // Collapses the channel list and resets the arrow rotation; does nothing when the list is
        // already closed.
        if (m_ChanelPanel.activeSelf)
        {
            m_ChanelPanel.SetActive(false);
            m_ChanelArrow.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }
}
