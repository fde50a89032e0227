/*
 * Queues passive-skill ids raised by an event and shows them one at a time, using popups pooled
 * from the children of AnchorRoot/SkillParent. Awake fills the pool and registers for the event.
 * Update releases at most one queued skill once more than 0.4 seconds have built up, and then
 * tells every visible popup to shift. OnDisable unregisters, drops pending skills and recycles the
 * visible popups. Items return to m_ItemsPool through PassiveSkillItem.ResetItem, which is why the
 * queue is public.
 */
using UnityEngine;

public class PassiveSkillPanelLogic : ComponentBase
{
    private GameObject m_SkillParent;
    private Transform m_SkillParentTr;
    public System.Collections.Generic.Queue<GameObject> m_ItemsPool;

    private System.Collections.Generic.Queue<Garrevex.Tab_PassiveSkillBase> m_PlayingSkill =
        new System.Collections.Generic.Queue<Garrevex.Tab_PassiveSkillBase>();

    public override void Awake()
    {
        m_ItemsPool = new System.Collections.Generic.Queue<GameObject>();
        m_SkillParent = transform.Find("AnchorRoot/SkillParent").gameObject;
        m_SkillParentTr = m_SkillParent.transform;
        // Children are enqueued from last to first, so the last child is handed out first.
        for (int i = m_SkillParentTr.childCount - 1; i >= 0; i--)
        {
            var go = m_SkillParentTr.GetChild(i).gameObject;
            var m = this.CheckAndAddComp<PassiveSkillItem>(go, true);
            m.SetLogic(this);
            go.SetActive(false);
            m_ItemsPool.Enqueue(go);
        }

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowPassiveSkillPanel, AddNewSkillToQueue);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowPassiveSkillPanel, AddNewSkillToQueue);
        m_PlayingSkill.Clear();
        for (int i = 0; i < m_SkillParentTr.childCount; i++)
        {
            var go = m_SkillParentTr.GetChild(i).gameObject;
            if (go.activeSelf)
            {
                var skillItem = this.CheckAndAddComp<PassiveSkillItem>(go, true);
                if (skillItem != null && skillItem.gameObject != null)
                {
                    skillItem.ResetItem();
                }
            }
        }
    }

    /// <summary>
    /// Skips unknown ids. It also skips a skill that is already waiting in the queue, but a skill
    /// currently on screen can be queued again.
    /// </summary>
    private void AddNewSkillToQueue(int nSkillId)
    {
        var skill = Garrevex.DataInstance<Garrevex.Tab_PassiveSkillBase>.Instance.GetDataById(nSkillId);
        if (skill == null)
        {
            return;
        }

        if (!m_PlayingSkill.Contains(skill))
        {
            m_PlayingSkill.Enqueue(skill);
            m_IsNeedUpdate = true;
        }
    }

    private bool m_IsNeedUpdate = false;

    /// <summary>
    /// Time builds up only while the pool has an item and skills are waiting. An empty pool pauses
    /// the timer, and an empty queue turns updates off until the next event. fTime keeps any
    /// leftover value at that point.
    /// </summary>
    public override void Update()
    {
        if (!m_IsNeedUpdate)
        {
            return;
        }

        if (m_ItemsPool.Count == 0) //池子里没有可用物体
        {
            return;
        }

        if (m_PlayingSkill.Count > 0)
        {
            fTime += Time.deltaTime;
            if (fTime > 0.4f)
            {
                #region 计时器

                fTime = 0;
                #endregion
                var itemGo = m_ItemsPool.Dequeue(); //从池子里取
                PassiveSkillItem item = this.CheckAndAddComp<PassiveSkillItem>(itemGo, true);
                UIChecker.SetActive(itemGo, true);
                var skill = m_PlayingSkill.Dequeue();
                itemGo.name = skill.ID.ToString();
                item.InitItem(skill);
                item.PlayScaleTween();

                // The new item is also active and not in the pool, so it receives PlayTween too.
                // Its m_Init flag makes it ignore that call, while older popups each move up 50.
                for (var i = m_SkillParentTr.childCount - 1; i >= 0; i--)
                {
                    var go = m_SkillParentTr.GetChild(i).gameObject;
                    if (go.activeSelf && !m_ItemsPool.Contains(go))
                    {
                        this.CheckAndAddComp<PassiveSkillItem>(go, true).PlayTween();
                    }
                }
            }
        }
        else
        {
            m_IsNeedUpdate = false;
        }
    }

    private float fTime = 0;
}
