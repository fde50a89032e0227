/*
 * Drives one shop tab button. Init sets its label and ID, and a click plays the confirm sound and
 * fires Event_CopySceneShopJie with the ID and the label text.
 */
using System.Collections.Generic;
using UnityEngine;

public class CopysceneShopTag : ComponentBase
{
    UILabel m_TagName;

    int TagId;

    void InitInspector()
    {
        AttributeList mAttList = transform.GetComponent<AttributeList>();
        List<GameObject> listObj = mAttList.m_lstGameObj;

        List<UILabel> listLabel = mAttList.m_lstLabel;
        m_TagName = listLabel[0];
        List<UIButton> listBtn = mAttList.m_lstUIButton;
        listBtn[0].onClick.Add(new EventDelegate(OnClickTag));
    }

    public override void Awake()
    {
        if (m_TagName == null)
        {
            InitInspector();
        }

        OnEnable();
    }

    public void Init(string vTagName, int nTagId)
    {
        // Init may run before Awake, so both call InitInspector only while the label is unbound;
        // that keeps the click handler from being added twice.
        if (m_TagName == null)
        {
            InitInspector();
        }
        m_TagName.text = vTagName;
        TagId = nTagId;
    }

    public void OnClickTag()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundEffectTable.CLICK_OK, 1f);
        CEventManager.Instance.FireEvent<int, string>(EEventType.Event_CopySceneShopJie, TagId, m_TagName.text);
    }
}
