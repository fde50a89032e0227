/*
 * Sends client tracking events ("dots") to a remote endpoint as HTTP GET requests that carry
 * channel, character, server and event ids along with an MD5 signature. Dot and TishenDot only
 * queue ids. Update must be called repeatedly from outside; each call dequeues one id and starts
 * DotCo, and IsBusy keeps at most one queued request in flight. MissionDot, RechargeDot and
 * ScreenDot skip the queue and start their coroutines immediately with fixed table ids plus a
 * custom flag or screen coordinates. Each coroutine looks up its Tab_ClientDot row, builds the
 * signed URL and logs failures.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;
using System.Text;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Garrevex;

public class DotUtil
{
    public static DotUtil Inst = new DotUtil();

    private const string clientDotUrl = "https://clientdot.example/clienttick";
    // 服务器key要与后台一致
    private const string ServerKey = "YOUR_SERVER_KEY";

    /// <summary>
    /// Holds Tab_ClientDot ids waiting to be sent. It is static, so every DotUtil instance shares
    /// it.
    /// </summary>
    private static Queue<int> mDotQueue = new Queue<int>();

    /// <summary>
    /// Stays true from the moment Update starts DotCo until DotCo finishes, which blocks further
    /// dequeues in the meantime.
    /// </summary>
    private bool IsBusy = false;

    public void Dot(int id)
    {
        mDotQueue.Enqueue(id);
    }

    /// <summary>
    /// The id is dropped rather than queued when Utils.IsNewTiShen3 returns false.
    /// </summary>
    public void TishenDot(int id)
    {
        if (!Utils.IsNewTiShen3())
        {
            return;
        }
        Dot(id);
    }

    public void Update()
    {
        //等待打点队列
        if (mDotQueue.Count <= 0 || IsBusy)
        {
            return;
        }

        // When there is no account data, the queue is left untouched and a later Update call tries
        // again.
        LoginData.AccountData acc = GameManager.gameManager.LoginInfo.AccData;
        if (acc == null)
        {
            return;
        }

        long playerId = ObjManager.Instance.MainPlayer.GUID;
        // Set before the coroutine starts so the next Update call cannot dequeue a second id while
        // this request is pending.
        IsBusy = true;
        StartCoroutineManager.inst.StartCoroutine(DotCo(mDotQueue.Dequeue(), playerId, acc.m_nServerId));
    }

    public void MissionDot(int missionId)
    {
        if (!Utils.IsNewTiShen3())
        {
            return;
        }

        LoginData.AccountData acc = GameManager.gameManager.LoginInfo.AccData;
        if (acc == null)
        {
            return;
        }

        // Sends row 11014 with the mission id as the custom flag, which replaces DotFlag in both
        // the URL and the signature.
        StartCoroutineManager.inst.StartCoroutine(DotCo(11014, ObjManager.Instance.MainPlayer.GUID, acc.m_nServerId, missionId));
    }

    public void RechargeDot(int rmbid)
    {
        if (!Utils.IsNewTiShen3())
        {
            return;
        }
        LoginData.AccountData acc = GameManager.gameManager.LoginInfo.AccData;
        if (acc == null)
        {
            return;
        }

        // Sends row 11100 with rmbid as the custom flag, in the same way as MissionDot.
        StartCoroutineManager.inst.StartCoroutine(DotCo(11100, ObjManager.Instance.MainPlayer.GUID, acc.m_nServerId, rmbid));
    }

    private IEnumerator DotCo(int id, long playerId, int serverId, int customFlagId = -1)
    {
        Tab_ClientDot dotData = DataInstance<Tab_ClientDot>.Instance.GetDataById(id);
        if (dotData == null)
        {
            Debug.LogError(string.Format("### 打点数据不存在. {0}", id));
            // Cleared on a missing row as well, otherwise Update would never dequeue again.
            IsBusy = false;
            yield break;
        }
        // -1 means no custom flag. For example, MissionDot(305) yields flagId 305, while an id
        // queued through Dot yields dotData.DotFlag.
        int flagId = -1 != customFlagId ? customFlagId : dotData.DotFlag;
        // The hash covers channel, character, server, flag and row id. Function and dotName are
        // sent in the URL but are not signed.
        string sign = GetMd5(ChanConnector.GetChannelId(), playerId, serverId, flagId, dotData.Id, ServerKey);
        string url = string.Format("{0}?channelId={1}&charId={2}&serverId={3}&Id={4}&function={5}&dotName={6}&dotFlag={7}&sign={8}", clientDotUrl, ChanConnector.GetChannelId(), playerId, serverId, dotData.Id, dotData.Function, dotData.DotName, flagId, sign);
        using (var w = UnityWebRequest.Get(url))
        {
            yield return w.SendWebRequest();
            // A non-empty error counts as failure. Successful URLs are logged only in the editor,
            // in development builds, or for custom accounts.
            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError("### 打点失败在. " + url + ", " + w.error);
            }
            else if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsCustomAccout())
            {
                Debug.Log(url);
            }
        }
        // Reached after both success and failure, which lets Update send the next queued id.
        IsBusy = false;
    }

    /// <summary>
    /// Unlike MissionDot and RechargeDot, this method does not check IsNewTiShen3. It sends row
    /// 11015 with the screen x and y as extra parameters.
    /// </summary>
    public void ScreenDot(Vector3 screenPos)
    {
        LoginData.AccountData acc = GameManager.gameManager.LoginInfo.AccData;
        if (acc == null)
        {
            return;
        }

        StartCoroutineManager.inst.StartCoroutine(ScreenDotCo(11015, ObjManager.Instance.MainPlayer.GUID, acc.m_nServerId, screenPos));
    }

    private IEnumerator ScreenDotCo(int id, long playerId, int serverId, Vector3 screenPos)
    {
        Tab_ClientDot dotData = DataInstance<Tab_ClientDot>.Instance.GetDataById(id);
        if (dotData == null)
        {
            Debug.LogError(string.Format("### 打点数据不存在. {0}", id));
            yield break;
        }
        int flagId = dotData.DotFlag;
        // Uses the row's DotFlag. The screen coordinates are not part of the signed text.
        string sign = GetMd5(ChanConnector.GetChannelId(), playerId, serverId, dotData.DotFlag, dotData.Id, ServerKey);
        string url = string.Format("{0}?channelId={1}&charId={2}&serverId={3}&Id={4}&function={5}&dotName={6}&dotFlag={7}&sign={8}&pargma1={9}&pargma2={10}",
            clientDotUrl, ChanConnector.GetChannelId(), playerId, serverId, dotData.Id, dotData.Function, dotData.DotName, flagId, sign, screenPos.x, screenPos.y);
        using (var w = UnityWebRequest.Get(url))
        {
            yield return w.SendWebRequest();
            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError("### 打点失败在. " + url + ", " + w.error);
            }
            else if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsCustomAccout())
            {
                Debug.Log(url);
            }
        }
        IsBusy = false;
    }

    private string GetMd5(string channelId, long charId, int serverId, int dotFlag, int Id, string serverKey)
    {
        string md5text = string.Empty;
        using (MD5 md5 = MD5.Create())
        {
            // Fields are joined with no separator: channel "a", charId 12, serverId 3, flag 4 and
            // Id 5 give "a12345", followed by the key.
            string basetext = channelId + charId + serverId + dotFlag + Id + serverKey;

            // BitConverter produces hyphenated uppercase pairs such as "AB-CD". Removing the
            // hyphens and lowercasing leaves 32 lowercase hex characters.
            md5text = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(basetext))).Replace("-", string.Empty).ToLower();
        }

        return md5text;
    }
}
