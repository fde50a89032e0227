/*
 * On Awake, sets each child particle system's renderer material render queue from m_RenderQueue,
 * matched by child index.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpdateShader : ComponentBase
{
    public List<int> m_RenderQueue;
 
    public override void Awake()
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            // m_RenderQueue needs an entry for each child, and each child needs a ParticleSystem,
            // or this lookup fails.
            transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().material.renderQueue = m_RenderQueue[i];
        }
    }
}
