/*
 * Shows the stage text for a coin copy scene. Each enable first writes a default string, then
 * replaces it with the stage dictionary text for the current scene and stage, formatted with the
 * first copy-scene parameter. On the special map, a value of exactly 15 also snaps the camera
 * around.
 */
using UnityEngine;
using Games.LogicObj;
using Garrevex;
public class CoinCopySceneStageUILogic : ComponentBase
{
    UILabel m_state;

    // Use this for initialization
    public override void Awake()
    {
        m_state = transform.Find("Panel/Label1").GetComponent<UILabel>();
    }

    public override void OnEnable()
    {
        Init();
        // Init runs first, so the default text stays whenever the stage lookup below fails.
        UpdateCoinSceneStage();             
    }

    public override void OnDisable()
    {
    }

    private void Init()
    {
        //获取基础数据进行初始化
        m_state.text = StrDictionary.GetClientDictionaryString(30006007);
    }

    private void UpdateCoinSceneStage()
    {
        // Stage key is scene id times 100 plus the stage; scene 12 at stage 3 gives 1203.
        int nNpcId = GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage;
        Tab_CopySceneStageDic tabCSInfo = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(nNpcId);
        Tab_CopySceneLimit tabCS = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if ( tabCSInfo == null ) return;
        if ( tabCS == null ) return;

        // Shown as 0 when the server sent no copy-scene parameters.
        int nLifeCount = 0;
        if ( GameManager.gameManager.PlayerDataPool.CopySceneParam.Count != 0 )
        {
            nLifeCount = GameManager.gameManager.PlayerDataPool.CopySceneParam[0];
        }

        m_state.text = StrDictionary.GetClientDictionaryString(tabCSInfo.StageDic, nLifeCount );

        if ( tabCSInfo.StageDic == (int)eCoinCopySceneUIName.SpecialMap20 )
        {
            // The camera turn happens only when the count is exactly 15 on this map.
            if ( nLifeCount == 15 )
            {
                TurnView();
            }
        }
    }

    /// <summary>
    /// Does nothing while there is no main player; otherwise it calls FastRecoverCamera with 90.
    /// </summary>
    private void TurnView()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
        {
            return;
        }
        CameraLogic.Instance.FastRecoverCamera(90);
    }
}
