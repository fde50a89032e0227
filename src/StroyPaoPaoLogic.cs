using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The story speech bubbles of the main UI (centre widget 339): Event_ShowStoryPaoPao shows a
/// text above an object (NPC, group point, star soul ...) for a time; one bubble per object
/// server id, a new text replacing the old. Each frame a bubble follows its object's head
/// (position plus height) from the scene camera to the UI camera, and goes when its time is up
/// or its object is gone. The first child is the bubble template, with its text in "Label".
/// </summary>
public class StroyPaoPaoLogic : ComponentBase
{
    private class PaoPao
    {
        public GameObject Bubble;
        public UILabel Label;
        public GameObject Target;
        public float Height;
        public float EndTime;
    }

    private GameObject m_Template;
    private readonly Dictionary<int, PaoPao> m_Showing = new Dictionary<int, PaoPao>();
    private readonly Stack<GameObject> m_Free = new Stack<GameObject>();
    private readonly List<int> m_Ended = new List<int>();

    public override void Awake()
    {
        if (transform.childCount > 0)
        {
            m_Template = transform.GetChild(0).gameObject;
            m_Template.SetActive(false);
        }
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<string, float, int, GameObject, float>(EEventType.Event_ShowStoryPaoPao, ShowPaoPao);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<string, float, int, GameObject, float>(EEventType.Event_ShowStoryPaoPao, ShowPaoPao);
    }

    private void ShowPaoPao(string strText, float fLifeTime, int nServerId, GameObject target, float fHeight)
    {
        if (m_Template == null || target == null)
        {
            return;
        }
        PaoPao paoPao;
        if (!m_Showing.TryGetValue(nServerId, out paoPao))
        {
            GameObject bubble = m_Free.Count > 0 ? m_Free.Pop() : NGUITools.AddChild(gameObject, m_Template);
            Transform label = bubble.transform.Find("Label");
            paoPao = new PaoPao();
            paoPao.Bubble = bubble;
            paoPao.Label = label != null ? label.GetComponent<UILabel>() : null;
            m_Showing.Add(nServerId, paoPao);
        }
        paoPao.Target = target;
        paoPao.Height = fHeight;
        paoPao.EndTime = Time.time + fLifeTime;
        if (paoPao.Label != null)
        {
            paoPao.Label.text = strText;
        }
        paoPao.Bubble.SetActive(true);
        Follow(paoPao);
    }

    public override void Update()
    {
        m_Ended.Clear();
        foreach (KeyValuePair<int, PaoPao> kv in m_Showing)
        {
            if (kv.Value.Target == null || Time.time >= kv.Value.EndTime)
            {
                m_Ended.Add(kv.Key);
            }
            else
            {
                Follow(kv.Value);
            }
        }
        for (int i = 0; i < m_Ended.Count; i++)
        {
            PaoPao paoPao = m_Showing[m_Ended[i]];
            paoPao.Bubble.SetActive(false);
            m_Free.Push(paoPao.Bubble);
            m_Showing.Remove(m_Ended[i]);
        }
    }

    private static void Follow(PaoPao paoPao)
    {
        Camera sceneCamera = Camera.main;
        Camera uiCamera = UICamera.mainCamera;
        if (sceneCamera == null || uiCamera == null)
        {
            return;
        }
        Vector3 head = paoPao.Target.transform.position + Vector3.up * paoPao.Height;
        Vector3 viewport = sceneCamera.WorldToViewportPoint(head);
        Vector3 pos = uiCamera.ViewportToWorldPoint(viewport);
        pos.z = 0f;
        paoPao.Bubble.transform.position = pos;
    }
}
