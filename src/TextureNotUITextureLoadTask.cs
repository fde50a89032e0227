using UnityEngine;

/// <summary>
/// Loads a texture by path for something that is not a UITexture (e.g. a renderer's material) and
/// hands it to the load delegate with the three parameters. If the owner was destroyed meanwhile,
/// or nothing is found at the path, the delegate is not called.
/// </summary>
public class TextureNotUITextureLoadTask : BaseLoadTask
{
    public delegate void OnTextureLoadDelegate(Texture tex, object param1, object param2, object param3);

    public OnTextureLoadDelegate m_delTextureLoad;
    public GameObject m_Owner;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;

    private readonly bool m_bHasOwner;

    public TextureNotUITextureLoadTask(string strPath, OnTextureLoadDelegate delFun, GameObject owner, object param1 = null, object param2 = null, object param3 = null)
    {
        m_strPath = strPath;
        m_delTextureLoad = delFun;
        m_Owner = owner;
        m_bHasOwner = owner != null;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public override void Execute()
    {
        if (m_bHasOwner && m_Owner == null)
        {
            return;
        }
        Texture tex = ResourceManager.LoadResource(m_strPath, typeof(Texture2D)) as Texture;
        if (tex == null)
        {
            LogModule.ErrorLog("TextureNotUITextureLoadTask: no texture at " + m_strPath);
            return;
        }
        if (m_delTextureLoad != null)
        {
            m_delTextureLoad(tex, m_Param1, m_Param2, m_Param3);
        }
    }
}
