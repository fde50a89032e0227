// Stand-in for Unity's engine (UnityEngine.Networking): web requests; the stand-in has no network, so every request answers with an error.
using System;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer());
        }

        public string url { get; set; }

        public string method { get; set; }

        public DownloadHandler downloadHandler { get; set; }

        /// <summary>Null until the request has failed.</summary>
        public string error { get; private set; }

        public long responseCode { get; private set; }

        public bool isDone { get; private set; }

        /// <summary>Sends the request; it answers on the next frame.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            return new UnityWebRequestAsyncOperation(this);
        }

        /// <summary>Answers the request: without a network, a file:// or remote address cannot be reached.</summary>
        internal void Answer()
        {
            if (isDone)
            {
                return;
            }
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                error = "Malformed URL";
            }
            else if (uri.IsFile)
            {
                error = "Cannot connect to destination host";
            }
            else
            {
                error = "Cannot resolve destination host";
            }
            responseCode = 0;
            isDone = true;
        }

        public void Dispose()
        {
            if (downloadHandler != null)
            {
                downloadHandler.Dispose();
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
        }

        public UnityWebRequest webRequest { get; private set; }

        internal override void Step()
        {
            webRequest.Answer();
            Complete();
        }
    }

    /// <summary>Receives the body of a request.</summary>
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;

        public byte[] data
        {
            get { return m_Data; }
        }

        public string text
        {
            get { return m_Data != null ? System.Text.Encoding.UTF8.GetString(m_Data) : null; }
        }

        public virtual void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        /// <summary>The received texture; null when the request brought none.</summary>
        public Texture2D texture { get; internal set; }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            // Unity throws when the request has no DownloadHandlerTexture, while this stub returns
            // null for a missing handler or one of another type.
            DownloadHandlerTexture handler = www.downloadHandler as DownloadHandlerTexture;
            return handler != null ? handler.texture : null;
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture());
        }
    }
}
