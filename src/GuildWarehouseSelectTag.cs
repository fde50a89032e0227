/*
 * A clickable tag. Init sets its name, id and background width. A click fires the cleanup event
 * with the id and the shown name, then plays a sound.
 */
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;

public class GuildWarehouseSelectTag : ComponentBase
{
    public UILabel m_TagName;
    public UISprite m_Bg;

    private int TagId;

    public override void Awake()
    {
        InitInspect();

        UIEventListener.Get(gameObject).onClick = OnClickTag;
    }

    private void InitInspect()
    {
        // Awake and Init both call this. The null check keeps the lookup to the first call, so
        // Init still works if it runs before Awake.
        if (m_TagName == null)
        {
            AttributeList m_Attribute = transform.GetComponent<AttributeList>();
            m_TagName = m_Attribute.m_lstGameObj[0].GetComponent<UILabel>();
            m_Bg = m_Attribute.m_lstGameObj[1].GetComponent<UISprite>();
        }
    }

    public void Init(string vTagName, int nTagId)
    {
        InitInspect();

        m_TagName.text = vTagName;
        TagId = nTagId;

        // The width depends on the hundreds digit, found by integer division. For example, id 412
        // gives 4 and width 155, and 250 gives 2 and width 160. A digit outside 1 to 6 leaves the
        // width as it was.
        if (nTagId / 100 == 1 || nTagId / 100 == 4)
        {
            m_Bg.width = 155;
        }
        else if (nTagId / 100 == 2 || nTagId / 100 == 5)
        {
            m_Bg.width = 160;
        }
        else if (nTagId / 100 == 3 || nTagId / 100 == 6)
        {
            m_Bg.width = 137;
        }
    }

    public void OnClickTag(GameObject go)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_GuildWarehouseCleanUp, TagId, m_TagName.text, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }
}
