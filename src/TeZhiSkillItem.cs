/*
 * Shows one passive trait skill as an icon with a lock overlay, and opens the skill tip at the
 * icon's corner when tapped.
 */
using Garrevex;
using UnityEngine;

public class TeZhiSkillItem : ComponentBase
{
    private UISprite m_SkillIcon;
    private GameObject m_LockObj;

    private Tab_XingHunTeZhiPassiveSkill m_Data;
    
    public void InitItem(Tab_XingHunTeZhiPassiveSkill vData)
    {
        if (m_SkillIcon == null)
        {
            m_SkillIcon = transform.Find("SillPrefab/Icon").GetComponent<UISprite>();
        }

        if (m_LockObj == null)
        {
            m_LockObj = transform.Find("SillPrefab/Lock").gameObject;
        }

        // Clearing first keeps a single click handler when the same item is initialised again with
        // other data.
        transform.GetComponent<UIButton>().onClick.Clear();
        transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));

        m_Data = vData;
        var passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_Data.PassiveSkillId);
        // Without a passive-skill row, the icon and lock keep their previous state, but m_Data
        // already holds the new row.
        if(passiveSkill==null)
            return;

        UIManager.SetSkillIcon(m_SkillIcon,passiveSkill.Icon);

        if (m_LockObj != null)
        {
            // The lock hides once the player's combined strengthen level reaches UnLockLevel, e.g.
            // a total of 10 against 10 unlocks.
            if (GameManager.gameManager.PlayerDataPool.XingHunData.GetAllTeZhiStrengthLvl() >= vData.UnLockLevel)
            {
                m_LockObj.SetActive(false);
            }
            else
            {
                m_LockObj.SetActive(true);
            }
        }
    }

    public void ItemBtnOnClick()
    {
        var pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        // Moving half the width left and half the height up gives the icon's top-left corner in
        // UIRoot space, e.g. an 80 by 80 icon shifts by 40 each way.
        pos.x -= m_SkillIcon.width / 2f;
        pos.y += m_SkillIcon.height / 2f;
        UIManager.ShowUI(UIInfo.TeZhiSkillTipUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitTeZhiSkillTip, this.m_Data, pos);
        });
    }
}
