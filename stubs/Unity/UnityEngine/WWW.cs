// Stand-in for Unity's engine (UnityEngine): the old web request class; like UnityWebRequest, it answers with an error.
using System;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly UnityWebRequest m_Request;

        public WWW(string url)
        {
            m_Request = UnityWebRequest.Get(url);
            m_Request.SendWebRequest();
        }

        public bool isDone
        {
            get { return m_Request.isDone; }
        }

        public override bool keepWaiting
        {
            get { return !m_Request.isDone; }
        }

        public string error
        {
            get { return m_Request.error; }
        }

        public string text
        {
            get { return m_Request.downloadHandler.text ?? string.Empty; }
        }

        /// <summary>The stand-in decodes no images: a request that brought none gives no texture.</summary>
        public Texture2D texture
        {
            get { return null; }
        }

        public void Dispose()
        {
            m_Request.Dispose();
        }
    }
}
