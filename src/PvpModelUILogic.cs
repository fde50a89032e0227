using UnityEngine;
using Garrevex;

/// <summary>
/// The PK mode button on the player info board; clicking it opens the PK mode window (295). Its label
/// shows the current mode's name (modes 0, 13, 14, 15 named by strings 2003268+i, as PkModelItem names them).
/// </summary>
public class PvpModelUILogic : ComponentBase
{
    public override void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnClickPkMode;
        InitPkModelName();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitPkModelName, InitPkModelName);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitPkModelName, InitPkModelName);
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    private void InitPkModelName()
    {
        int nIndex = System.Array.IndexOf(new int[] { 0, 13, 14, 15 }, GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId);
        transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003268 + nIndex);
    }

    private void OnClickPkMode(GameObject go)
    {
        UIManager.ShowUI(295);
    }
}
