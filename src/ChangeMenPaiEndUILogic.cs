/*
 * Shows an effect when the MenPai-change event arrives, then sends the player back to login. The
 * static OnShowUI fires Event_OnChangeMenPai with its first two params. OnChangeEnd, registered in
 * OnEnable, picks a texture from those values and queues it for loading. When the texture has
 * loaded, OnLoadTexture shows the effect and starts Reconnect, which waits two seconds, hides the
 * effect and opens an OK box wired to ReconnectServer. ReconnectServer clears cached UI and calls
 * BackToLogin after 0.3 seconds.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ChangeMenPaiEndUILogic : ComponentBase
{

    private GameObject ChangeEndEffectPrefab;
    private Transform EffectParent;

    private GameObject ChangeEndEffect;
    private UITexture MenPaiTexture;

    public override void Awake()
    {
        // InitAttr must run first, because it fills in the prefab and the parent that the
        // Instantiate call uses.
        InitAttr();
        ChangeEndEffect = GameObject.Instantiate(ChangeEndEffectPrefab, EffectParent);
        MenPaiTexture = ChangeEndEffect.transform.Find("layer02_RoleTexture/RoleTexture").GetComponent<UITexture>();
        // OnEnable is called by hand so that the handler is registered from Awake on.
        OnEnable();
    }

    private void InitAttr()
    {
        var attrList = GetAttrList();
        // Attribute list slot 0 holds the effect prefab. Slot 1 holds the parent, whose object is
        // toggled to show or hide the effect.
        ChangeEndEffectPrefab = attrList.m_lstGameObj[0];
        EffectParent = attrList.m_lstGameObj[1].transform;
    }

     public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int >(EEventType.Event_OnChangeMenPai, OnChangeEnd);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_OnChangeMenPai, OnChangeEnd);
    }

    private void OnChangeEnd(int nMenPai, int sex)
    {
        int nIcon = nMenPai;
        // For example, nMenPai 3 with sex 2 gives icon 4 and the path
        // "Texture/ZhuanZhi/zhuanzhi_4". Any other sex keeps icon 3.
        if (sex == 2)
            nIcon++;
        TexutrueLoadTask Task = new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + nIcon, MenPaiTexture, OnLoadTexture);
        GameManager.gameManager.ABManager.AddLoadTask(Task);
    }

    private void OnLoadTexture()
    {
        MenPaiTexture.MakePixelPerfect();
        // The parent is shown only once the texture has arrived and been resized, so the effect
        // never appears without its picture.
        EffectParent.gameObject.SetActive(true);
        //转职完毕，2秒内退出游戏
        StartCoroutineManager.inst.StartCoroutine(Reconnect());
    }

    System.Collections.IEnumerator Reconnect()
    {
        yield return new WaitForSeconds(2);
        // This is Unity's implicit null check, needed because the parent may have been destroyed
        // during the two-second wait.
        if (EffectParent)
            EffectParent.gameObject.SetActive(false);
        // ReconnectServer is passed twice, once as the OK callback and once as the last argument,
        // together with 10.0f.
        MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(48006),null,this.ReconnectServer,NGUIText.Alignment.CENTER,null,10.0f,this.ReconnectServer);
    }
    /// <summary>
    /// 请求重连服务端
    /// </summary>
    private void ReconnectServer()
    {
        UIManager.ClearAllCacheUI();
        AddAndProcessCoroutine(BackToLogin());
    }
    private System.Collections.IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    public static void OnShowUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnChangeMenPai, (int)param[0], (int)param[1]);
    }
}
