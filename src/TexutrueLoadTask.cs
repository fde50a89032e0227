using UnityEngine;

/// <summary>
/// Loads a texture by path into a UITexture (mainTexture), then calls the optional load delegate.
/// If the widget was destroyed meanwhile, or nothing is found at the path, the texture is not set
/// and the delegate is not called.
/// </summary>
public class TexutrueLoadTask : BaseLoadTask
{
    public delegate void OnTexutrueLoad();

    public UITexture m_Texture;
    public OnTexutrueLoad m_delLoad;

    private readonly bool m_bHasTexture;

    public TexutrueLoadTask(string strPath, UITexture texture, OnTexutrueLoad delLoad = null)
    {
        m_strPath = strPath;
        m_Texture = texture;
        m_bHasTexture = texture != null;
        m_delLoad = delLoad;
    }

    public override void Execute()
    {
        if (m_bHasTexture && m_Texture == null)
        {
            return;
        }
        Texture tex = ResourceManager.LoadResource(m_strPath, typeof(Texture2D)) as Texture;
        if (tex == null)
        {
            LogModule.ErrorLog("TexutrueLoadTask: no texture at " + m_strPath);
            return;
        }
        if (m_Texture != null)
        {
            m_Texture.mainTexture = tex;
        }
        if (m_delLoad != null)
        {
            m_delLoad();
        }
    }
}
