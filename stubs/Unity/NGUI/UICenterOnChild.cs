// Stand-in for NGUI (Unity UI plug-in): springs the scroll view above it so that one of its children is in the centre.
using UnityEngine;

/// <summary>
/// Finds the enclosing scroll view and springs its panel so a child sits at the view's centre; this
/// stub has no onFinished or onCenter callbacks and no drag-paging threshold, unlike NGUI's.
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;

    private UIScrollView m_ScrollView;
    private GameObject m_CenteredObject;

    public GameObject centeredObject
    {
        get { return m_CenteredObject; }
    }

    /// <summary>Centres on the child closest to the centre of the view.</summary>
    public void Recenter()
    {
        UIScrollView sv = FindScrollView();
        if (sv == null || sv.panel == null)
        {
            return;
        }
        Vector3[] corners = sv.panel.worldCorners;
        Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
        float min = float.MaxValue;
        Transform closest = null;
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            if (!child.gameObject.activeInHierarchy)
            {
                continue;
            }
            float sqr = (child.position - panelCenter).sqrMagnitude;
            if (sqr < min)
            {
                min = sqr;
                closest = child;
            }
        }
        if (closest != null)
        {
            CenterOn(closest);
        }
    }

    /// <summary>Springs the view so that the target is in its centre.</summary>
    public void CenterOn(Transform target)
    {
        UIScrollView sv = FindScrollView();
        if (sv == null || sv.panel == null || target == null)
        {
            return;
        }
        Vector3[] corners = sv.panel.worldCorners;
        Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
        Transform panelTrans = sv.panel.transform;
        m_CenteredObject = target.gameObject;
        Vector3 cp = panelTrans.InverseTransformPoint(target.position);
        Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
        Vector3 localOffset = cp - cc;
        if (!sv.canMoveHorizontally)
        {
            localOffset.x = 0f;
        }
        if (!sv.canMoveVertically)
        {
            localOffset.y = 0f;
        }
        localOffset.z = 0f;
        SpringPanel.Begin(sv.panel.gameObject, panelTrans.localPosition - localOffset, springStrength);
    }

    private UIScrollView FindScrollView()
    {
        if (m_ScrollView == null)
        {
            m_ScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
        return m_ScrollView;
    }
}
