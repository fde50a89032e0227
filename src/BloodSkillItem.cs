/*
 * Shows one skill icon in a blood mix grid with a lock overlay, a short effect and a tooltip on
 * tap. InitSkillItem reads a passive skill and stores its node ID. InitBloodSkill reads a
 * Tab_SkillEx row and defaults the node ID to -1, which makes a tap show a normal skill tip
 * instead of the blood skill tip. PlaySkillEffect and RemoveSkillEffect share m_CloseLockEnum to
 * start and cancel the delayed hide.
 */
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using static TipsManager;

public class BloodSkillItem : ComponentBase
{
    private UISprite m_Icon;
    private GameObject m_Lock;
    private int m_SkillId;
    private int m_MixId;
    private GameObject m_ActEff;
    private GameObject m_ReEff;
    private Coroutine effCoroutine;
    private IEnumerator m_CloseLockEnum;
    private void InitInspector() 
    {
        // Object slots 0-3 and sprite slot 0 are mapped by position.
        AttributeList vAttriList = GetAttrList();
        List<GameObject> vObjList = vAttriList.m_lstGameObj;
        m_Lock = vObjList[0];
        
        List<UISprite> vSpriteList = vAttriList.m_lstSprite;
        m_Icon = vSpriteList[0];

        m_ActEff = vObjList[1];

        m_ReEff = vObjList[2];

        GameObject m_ClickMonster = vObjList[3];
        m_ClickMonster.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSkillBtnClick, m_ClickMonster));
    }

    public override void Awake()
    {
        InitInspector();        
        OnEnable();
    }

    public void InitSkillItem(int SkillId, bool IsLock, int MixId) 
    {
        Tab_PassiveSkillBase passiveSkillBase =
            DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(SkillId);
        if (passiveSkillBase != null)
        {
            UIManager.SetSkillIcon(m_Icon, passiveSkillBase.Icon);
        }
        // Stored even if the table row is missing; in that case the icon is left as it was.
        m_SkillId = SkillId;
        m_MixId = MixId;
        m_Lock.SetActive(IsLock);
    }

    public void OpenReEff(int MixId) 
    {
        // Shown for this node and any earlier one: with m_MixId 2, a MixId of 3 shows it and a
        // MixId of 1 hides it.
        if(m_MixId <= MixId)
        {
            m_ReEff.SetActive(true);
        }
        else 
        {
            m_ReEff.SetActive(false);
        }
    }

    public void PlaySkillEffect() 
    {
        m_ActEff.transform.Find("Lock").gameObject.SetActive(true);
        // The effect joins group BG_FirstEffect, which RemoveSkillEffect clears by name for every
        // item using that group.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_02", m_ActEff, 0, "BG_FirstEffect", 3000);
        m_CloseLockEnum = CloseLock(m_ActEff);
        AddAndProcessCoroutine(m_CloseLockEnum);
    }

    public void RemoveSkillEffect() 
    {
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect");
        // Only a pending CloseLock needs stopping; it clears m_CloseLockEnum itself after 0.2 s,
        // so once it finishes this branch is skipped.
        if (m_CloseLockEnum != null) 
        {
            RemoveCoroutine(m_CloseLockEnum);
            m_CloseLockEnum = null;
            m_ActEff.transform.Find("Lock").gameObject.SetActive(false);
            effCoroutine = null;
        }
    }

    private IEnumerator CloseLock(GameObject vObj) 
    {
        yield return new WaitForSeconds(0.2f);
        vObj.transform.Find("Lock").gameObject.SetActive(false);
        effCoroutine = null;
        m_CloseLockEnum = null;
    }

    public void InitBloodSkill(int SkillId, int MixId = -1)
    {
        Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(SkillId);
        if (skillEx != null)
        {
            m_SkillId = SkillId;
            m_Lock.SetActive(false);
            m_MixId = MixId;
            UIManager.SetSkillIcon(m_Icon, skillEx.Icon);
        }
    }

    public void OnSkillBtnClick(GameObject go)
    {
        // -1 is the default set by InitBloodSkill; any other value is passed on to the blood skill
        // tip.
        if (m_MixId != -1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISourceAudio.Sound_UISkillPointSwitch);
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.BoolSkillTip, pos, m_SkillId, m_MixId);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISourceAudio.Sound_UISkillPointSwitch);
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.NormalSkill, pos, m_SkillId);
        }
    }
}
