/*
 * Stretches a sprite so it fills the view of the FakeObjRoot camera at a set distance in front of
 * it, recomputing its position and scale every Update.
 */
using UnityEngine;

public class FakeObjectBgContral : ComponentBase
{
    private SpriteRenderer spriteRenderer;
    private Camera m_Camera;
    public float distance = 1f;
    public override void Awake()
    {
        // Runs Start's setup from Awake so the camera and sprite are fetched when the component is
        // created.
        Start();
    }

    void Start()
    {
        m_Camera = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>();
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            spriteRenderer.material.renderQueue = 2980;
        }
    }

    public override void Update()
    {


        if (m_Camera == null)
        {
            return;
        }
        if (spriteRenderer == null)
        {
            return;
        }

        float width0 = spriteRenderer.sprite.bounds.size.x;
        float height0 = spriteRenderer.sprite.bounds.size.y;

        float viewportHeight = 0;
        float viewportWidth = 0;
        if (m_Camera.orthographic)
        {

            // The orthographic branch uses m_Camera's size and aspect ratio.
            viewportHeight = m_Camera.orthographicSize * 2;
            viewportWidth = viewportHeight * m_Camera.aspect;
        }
        else
        {
            // View height at distance d is 2·d·tan(fov/2); e.g. fov 60 at distance 1 gives 1.155,
            // and a 16:9 aspect gives width 2.053.
            viewportHeight = 2.0f * distance * Mathf.Tan(m_Camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
            viewportWidth = viewportHeight * m_Camera.aspect;
        }
        //y坐标1要定义比FakeObject的位置要高
        transform.localPosition = new Vector3(0, 1, distance);
        // Dividing by the sprite's own size makes it cover the view, e.g. a 1×1 sprite becomes
        // 2.053 × 1.155; z scale 0 flattens it.
        transform.localScale = new Vector3(viewportWidth / width0, viewportHeight / height0, 0);

    }
}
