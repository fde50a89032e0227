// Stand-in for the photo SDK connector (TakePhotoConnector): screen capture and saving to the device album. The stand-in has no rendering, so a capture is a blank screen-sized texture; saved photos are kept in memory (there is no album).
using System;
using System.Collections.Generic;
using UnityEngine;

public class TakePhotoConnector
{
    private static TakePhotoConnector s_Instance;

    public static TakePhotoConnector Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new TakePhotoConnector();
            }
            return s_Instance;
        }
    }

    private readonly List<byte[]> m_Album = new List<byte[]>();

    /// <summary>Photos saved so far.</summary>
    public int SavedCount
    {
        get { return m_Album.Count; }
    }

    /// <summary>Captures the screen and calls back with the raw RGBA bytes, the PNG bytes and the texture.</summary>
    public void SnapShot(Action<byte[], byte[], Texture2D> onFinished)
    {
        Texture2D tex = new Texture2D(Screen.width, Screen.height);
        byte[] raw = new byte[Screen.width * Screen.height * 4];
        if (onFinished != null)
        {
            onFinished(raw, new byte[0], tex);
        }
    }

    public void SaveToAlbum(byte[] pngBytes)
    {
        if (pngBytes != null)
        {
            m_Album.Add(pngBytes);
        }
    }
}
