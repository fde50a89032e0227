using UnityEngine;
using Garrevex;

/// <summary>
/// The PK mode button on the player info board; clicking it opens the PK mode window (295).
/// </summary>
public class PvpModelUILogic : ComponentBase
{
    public override void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnClickPkMode;
    }

    private void OnClickPkMode(GameObject go)
    {
        UIManager.ShowUI(295);
    }
}
