/*
 * Fetches an account's character list and the pre-login notice list over HTTP and hands the parsed
 * results to the game through CEventManager events. StartGetAccount first tries a character list
 * cached in PlayerPreferenceData for the same account and date stamp; otherwise it starts the
 * RequestCharList coroutine, which fetches the list, parses it with GetCharListByString, fires the
 * event and refreshes the cache. GetAccountInfo runs a blocking asynchronous GET in which
 * RespCallback and ReadCallBack pass a RequestState along and signal the shared allDone event,
 * while TimeoutCallback aborts a stalled request. GetSystemNotice and GetAccountInfo2 post form
 * data built by CreatePostHttpRequest and read the reply synchronously.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine.Networking;
using LitJson;

public class AccountInfo
{
    /// <summary>
    /// Read size for each BeginRead; it must not exceed the RequestState buffer, which is allocated
    /// with its own 1024-byte constant.
    /// </summary>
    private const int BUFFER_SIZE = 1024;

    // 异步请求完成通知
    public static ManualResetEvent allDone = new ManualResetEvent(false);

    // 用来处理请求的超时（10秒）
    private const int DefaultTimeout = 10000;

    // 回调函数，用来处理接收到的响应
    private static void RespCallback(IAsyncResult asynchronousResult)
    {
        // Runs on a thread-pool thread once the response arrives or the request fails; it only
        // starts the first read, and ReadCallBack reads the rest of the body.
        try
        {
            RequestState state = (RequestState)asynchronousResult.AsyncState;          //获取发送请求的对象
            HttpWebRequest httpWebRequest = state.request;                             // 载入原始的网络请求对象

            // EndGetResponse rethrows any failure of the request, including the WebException
            // raised after TimeoutCallback aborts it, so those cases land in the catch blocks
            // below.
            state.response = (HttpWebResponse)httpWebRequest.EndGetResponse(asynchronousResult);  // 结束异步请求，并得到响应数据  
            Stream stream = state.response.GetResponseStream();
            state.streamResponse = stream;                                                             // 获取响应对象              

            // The same RequestState goes with every read, so the buffer, decoder and accumulated
            // text carry over from one chunk to the next.
            stream.BeginRead(state.BufferRead, 0, BUFFER_SIZE,
                new AsyncCallback(ReadCallBack), state);             // 继续读取响应数据
        }
        catch (WebException wex)
        {
            LogModule.ErrorLog("AccountInfo RespCallback WebException : Message = " + wex.Message + " Status = " + wex.Status);
            allDone.Set();   // 通知执行完成，但是会抛出异常
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("AccountInfo RespCallback Exception : Message = " + ex.Message);
            // Setting the event on any failure is what lets the wait in GetAccountInfo return.
            allDone.Set();
        }
    }

    // 回调函数，用来处理响应数据
    private static void ReadCallBack(IAsyncResult asyncResult)
    {
        try
        {
            RequestState state = (RequestState)asyncResult.AsyncState;
            Stream stream = state.streamResponse;
            // EndRead returns this chunk's byte count; zero means the body has ended.
            int read = stream.EndRead(asyncResult);
            // 读取到数据
            if (read > 0)
            {
                // Chunks go through one UTF-8 decoder, so a character split across two reads is
                // still decoded whole.
                char[] chars = new char[Encoding.UTF8.GetMaxCharCount(read)];
                int count = state.decoder.GetChars(state.BufferRead, 0, read, chars, 0);
                state.requestData.Append(chars, 0, count);
                // Each chunk schedules the next read and returns without touching allDone, so the
                // event is set once, at end of stream or on error.
                stream.BeginRead(state.BufferRead, 0, BUFFER_SIZE,
                    new AsyncCallback(ReadCallBack), state);
                return;
            }
            else
            {
                // 如果返回了数据
                if (state.requestData.Length > 1)
                {
                    // Only a body longer than one character is logged; here the text is only
                    // written to the log.
                    string stringContent = state.requestData.ToString();
                    OutLog.Log(OutLog.EOutPutColor.EOC_None, "AccountInfo: " + stringContent);
                }
                // Closing the stream ends the read chain; the response object is closed by
                // GetAccountInfo after its wait.
                stream.Close();
            }
        }
        catch (WebException wex)
        {
            LogModule.ErrorLog("AccountInfo ReadCallBack WebException : Message = " + wex.Message + " Status = " + wex.Status);
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("AccountInfo ReadCallBack Exception : Message = " + ex.Message);
        }
        // Reached after an exception as well as at end of stream, so GetAccountInfo's WaitOne
        // always returns once a read has started.
        allDone.Set();
    }

    /// <summary>
    /// Blocks the caller while an asynchronous GET for the current account runs, until a callback
    /// or the timeout path releases allDone.
    /// </summary>
    public static void GetAccountInfo()
    {
        string url = "https://account.example/accountinfo";
        // The account name is concatenated into the query string as it is, with no escaping.
        string urlParam = "?account=" + GameManager.gameManager.LoginInfo.AccData.m_account;

        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + urlParam);   // 用HttpWebRequest建立请求
            RequestState reqState = new RequestState();   // 状态信息
            reqState.request = request;                   // 赋值请求
            // Clearing the shared event before starting keeps a signal left over from an earlier
            // call from releasing this wait early.
            allDone.Reset();
            // With executeOnlyOnce true, TimeoutCallback runs once: with timedOut false if the
            // response handle is signalled within 10000 ms, or with timedOut true if it is not.
            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(
                new AsyncCallback(RespCallback), reqState).AsyncWaitHandle,       // 异步请求
                new WaitOrTimerCallback(TimeoutCallback), request,                // 加载超时处理
                DefaultTimeout, true);
            // Blocks the calling thread until a callback sets allDone. The event is manual-reset
            // and is reset before each request, so every call waits.
            allDone.WaitOne();              // 异步请求完成标记位
            // Holds the response set by RespCallback; when no response arrived the field is still
            // null, and the exception from this call is logged by the general catch below.
            reqState.response.Close();      // 关闭响应对象
        }
        catch (WebException wex)
        {
            LogModule.ErrorLog("AccountInfo WebException : Message = " + wex.Message + " Status = " + wex.Status);
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("AccountInfo Exception : Source = " + ex.Source + " Message = " + ex.Message);
        }
    }
    /// <summary>
    /// The state argument is the request passed at registration. Aborting it makes the pending
    /// EndGetResponse in RespCallback throw, and that in turn sets allDone.
    /// </summary>
    private static void TimeoutCallback(object state, bool timedOut)
    {
        if (timedOut)
        {
            HttpWebRequest request = state as HttpWebRequest;
            if (request != null)
            {
                request.Abort();           // 停止异步请求
            }
        }
    }

    /// <summary>
    /// Blocking POST of the player's channel and server ids with a 15 s timeout; the reply's
    /// noticeList array becomes placardInfo items sent in one Event_UpdateOwnePlacardInfo event.
    /// </summary>
    public static void GetSystemNotice()
    {
        LoginData loginData = GameManager.gameManager.LoginInfo;

        string sURL = "http://notice.example/emailNotice/getBeforeLoginNotice.page";
        string sParam = "?channelId=" + loginData.AccData.m_strChannelData + "&serverId=" + loginData.AccData.m_nServerId;

        Dictionary<string, string> topHeaders = new Dictionary<string, string>();
        Dictionary<string, string> postParams = new Dictionary<string, string>
        {
            { "channelId", loginData.AccData.m_strChannelData.ToString() },   // 用户渠道
            { "serverId", loginData.AccData.m_nServerId.ToString() }          // 区服Id
        };

        HttpWebRequest request = null;
        try
        {
            request = CreatePostHttpRequest(sURL, topHeaders, postParams, 15000);
            // GetResponse blocks the calling thread until the server answers or the 15000 ms
            // Timeout set in CreatePostHttpRequest expires.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            string strResult = string.Empty;
            using (Stream stream = response.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    strResult = reader.ReadToEnd();
                    try
                    {
                        // Any parse or cast failure in this block is logged, and a malformed
                        // notice list fires no event at all.
                        JsonData tmpDataObj = JsonMapper.ToObject(strResult);
                        JsonData jsonObj = tmpDataObj["noticeList"];
                        // Round-tripping the noticeList node through ToJson gives a plain JsonData
                        // array that can be indexed.
                        JsonData[] arrObj = JsonMapper.ToObject<JsonData[]>(jsonObj.ToJson());

                        List<PlacardLeftTableItem.placardInfo> noticeList = new List<PlacardLeftTableItem.placardInfo>();
                        for (int i = 0; i < arrObj.Length; ++i)
                        {
                            jsonObj = arrObj[i];
                            PlacardLeftTableItem.placardInfo newInfo = new PlacardLeftTableItem.placardInfo();
                            newInfo.Content = (string)jsonObj["content"];
                            newInfo.Name = (string)jsonObj["leftTitle"];
                            newInfo.RightTitle = (string)jsonObj["noticeTitle"];
                            newInfo.SignatureDate = (string)jsonObj["signatureDate"];
                            newInfo.SignatureName = (string)jsonObj["signature"];
                            // Only the exact string "true" turns the signature on; any other
                            // string leaves it off.
                            if ((string)jsonObj["signatureVisible"] == "true")
                            {
                                newInfo.SignatureVisible = true;
                            }
                            else
                            {
                                newInfo.SignatureVisible = false;
                            }
                            noticeList.Add(newInfo);
                        }

                        // 更新所有的公告
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateOwnePlacardInfo, noticeList);
                    }
                    catch (Exception ex)
                    {
                        LogModule.ErrorLog("[Error]:Notice parse exception:" + ex.Message + " " + ex.StackTrace);
                    }
                    reader.Close();
                }
                stream.Flush();
                stream.Close();
            }
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("[Error]:Exception:" + ex.Message + " " + ex.StackTrace);
        }
        finally
        {
            // Abort in finally cancels the request on every exit path, whether parsing succeeded,
            // failed or the call threw.
            if (request != null)
            {
                request.Abort();
            }
        }
    }

    /// <summary>
    /// Reuses the cached character list when it matches the current account and today's date stamp;
    /// otherwise fetches it again through RequestCharList.
    /// </summary>
    public static void StartGetAccount()
    {
        bool isRequestCharList = true;
        // The date stamp is month * 100 + day, so 7 March gives 307 and 12 December gives 1212;
        // the year plays no part, and an empty CharListData always forces a new request.
        if (DateTime.Now.Month * 100 + DateTime.Now.Day == PlayerPreferenceData.LastDateRequestCharList
            && GameManager.gameManager.LoginInfo.AccData.m_account.Equals(PlayerPreferenceData.LastAccountRequestCharList)
            && !PlayerPreferenceData.CharListData.Equals(""))
        {
            List<LoginUI.OwnedAccountData> lstCharacter = GetCharListByString(PlayerPreferenceData.CharListData);
            // A cache that parses to null or to no characters falls through to the network
            // request.
            if (lstCharacter != null && lstCharacter.Count > 0)
            {
                isRequestCharList = false;      // 不需要重发已经缓存到
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateOwnedAccountList, lstCharacter);
            }
        }
        if (isRequestCharList)
        {
            // AccountInfo is not a MonoBehaviour, so the coroutine is run on
            // StartCoroutineManager.inst.
            StartCoroutineManager.inst.StartCoroutine(RequestCharList());
        }
    }

    /// <summary>
    /// Turns the account-info JSON into OwnedAccountData entries and returns null on any parse or
    /// conversion failure instead of throwing.
    /// </summary>
    private static List<LoginUI.OwnedAccountData> GetCharListByString(string strCharListData)
    {
        List<LoginUI.OwnedAccountData> lstCharacter = new List<LoginUI.OwnedAccountData>();
        try
        {
            JsonData tmpDataObj = JsonMapper.ToObject(strCharListData);
            // A null root resets the stored stamp to 0, which no real month*100+day value (101 to
            // 1231) matches, so StartGetAccount fetches again next time.
            if (tmpDataObj == null)
            {
                PlayerPreferenceData.LastDateRequestCharList = 0;
                return null;
            }
            JsonData jsonObj = tmpDataObj["accountInfoList"];
            // The typed mapping fills AccountDataLst by matching public field names to JSON keys;
            // if accountInfoList is missing the list stays null, and the loop's exception is
            // turned into a null result by the catch.
            AccountDataLst lst = JsonMapper.ToObject<AccountDataLst>(strCharListData);
            for (int i = 0; i < lst.accountInfoList.Count; ++i)
            {
                AccountData data = lst.accountInfoList[i];
                LoginUI.OwnedAccountData newCharData = new LoginUI.OwnedAccountData();
                // Every field arrives as a string and is converted here; Convert returns 0 for a
                // null string and throws on non-numeric text.
                newCharData.lCharId = Convert.ToInt64(data.charId);
                newCharData.nServerId = Convert.ToInt32(data.world);
                newCharData.charName = data.charName;
                newCharData.nMenPai = Convert.ToInt32(data.charMenPai);    // 门派
                newCharData.nTransfer = Convert.ToInt32(data.charTransfer);    // 转数
                newCharData.nLevel = Convert.ToInt32(data.charLevel);    // 等级
                newCharData.sex = Convert.ToInt32(data.charSex);   // 性别
                lstCharacter.Add(newCharData);
            }
            return lstCharacter;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Per-request state carried through the asynchronous callbacks: the read buffer, the text
    /// accumulated so far, and a decoder that keeps partial UTF-8 sequences between reads.
    /// </summary>
    public class RequestState
    {
        private const int BUFFER_SIZE = 1024;
        public StringBuilder requestData;
        public byte[] BufferRead;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public Stream streamResponse;
        public Decoder decoder = Encoding.UTF8.GetDecoder();
        public RequestState()
        {
            BufferRead = new byte[BUFFER_SIZE];
            requestData = new StringBuilder("");
            request = null;
            streamResponse = null;
        }
    }

    /// <summary>
    /// Shape JsonMapper uses for one accountInfoList entry; field names must match the JSON keys,
    /// and all values stay strings until GetCharListByString converts them.
    /// </summary>
    public class AccountData
    {
        public string charId;       // 角色Id
        public string world;        // 区服ID
        public string charName;     // 角色名
        public string charMenPai;   // 门派
        public string charTransfer; // 转数
        public string charLevel;    // 等级
        public string charSex;      // 性别
    }

    /// <summary>
    /// Root object for the typed mapping; only accountInfoList is read from the reply.
    /// </summary>
    public class AccountDataLst
    {
        public List<AccountData> accountInfoList;
    }
    /// <summary>
    /// Coroutine that GETs the character list with UnityWebRequest, publishes it and refreshes the
    /// PlayerPreferenceData cache; nothing is cached when the request fails or returns no
    /// characters.
    /// </summary>
    private static IEnumerator RequestCharList()
    {
        if (string.IsNullOrEmpty(GameManager.gameManager.LoginInfo.AccData.m_account))
        {
            yield break;
        }
        string url = "https://account.example/accountinfo";
        string urlParam = "?account=" + GameManager.gameManager.LoginInfo.AccData.m_account;
        string strParam = url + urlParam;
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor()) { LogModule.DebugLog("### GetCharList1:" + strParam); }
        UnityWebRequest req = UnityWebRequest.Get(strParam);
        // Yielding on SendWebRequest resumes the coroutine after the download finishes, so the
        // handler text below is complete.
        yield return req.SendWebRequest();
        string strResult = req.downloadHandler.text;
        // Success requires both an empty error string and a non-empty body.
        if (string.IsNullOrEmpty(req.error) && !string.IsNullOrEmpty(strResult))
        {
            // 角色列表 
            List<LoginUI.OwnedAccountData> lstCharacter = GetCharListByString(strResult);
            if (lstCharacter != null && lstCharacter.Count > 0)
            {
                if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor()) { LogModule.DebugLog(strResult); }

                CEventManager.Instance.FireEvent(EEventType.Event_UpdateOwnedAccountList, lstCharacter);

                // 玩家偏好数据缓存
                PlayerPreferenceData.LastAccountRequestCharList = GameManager.Instance.LoginInfo.AccData.m_account;
                // Writes the same month*100+day stamp that StartGetAccount compares against.
                PlayerPreferenceData.LastDateRequestCharList = DateTime.Now.Month * 100 + DateTime.Now.Day;
                // Bodies of 102400 characters or more are not stored; clearing CharListData makes
                // StartGetAccount's non-empty check fail, so the next start fetches again.
                if (strResult.Length < (10 * 10 * 1024))
                {
                    PlayerPreferenceData.CharListData = strResult;
                }
                else
                {
                    PlayerPreferenceData.CharListData = "";
                }
            }
            else
            {
                if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor()) { LogModule.DebugLog("### GetCharList2: no lst char."); }
            }
        }
        else
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor()) { LogModule.DebugLog("### GetCharList2:" + req.error); }
        }
        // Dispose frees the request's resources and is reached on every path after the request was
        // created.
        req.Dispose();
    }

    /// <summary>
    /// Coroutine variant that POSTs the account to the same endpoint and parses accountInfoList
    /// node by node; GetResponse blocks inside the coroutine, so the frame waits for the reply.
    /// </summary>
    private static IEnumerator GetAccountInfo2()
    {
        if (string.IsNullOrEmpty(GameManager.gameManager.LoginInfo.AccData.m_account))
        {
            yield break;
        }
        string sURL = "https://account.example/accountinfo";
        string sParam = "?account=" + GameManager.gameManager.LoginInfo.AccData.m_account;

        Dictionary<string, string> topHeaders = new Dictionary<string, string>();
        Dictionary<string, string> postParams = new Dictionary<string, string>
        {
            { "account", GameManager.gameManager.LoginInfo.AccData.m_account }
        };

        HttpWebRequest request = null;
        try
        {
            request = CreatePostHttpRequest(sURL, topHeaders, postParams, 15000);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            string strResult = string.Empty;
            using (Stream stream = response.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    strResult = reader.ReadToEnd();
                    JsonData tmpDataObj;
                    try
                    {
                        tmpDataObj = JsonMapper.ToObject(strResult);
                        if (tmpDataObj == null)
                        {
                            // An unparsable reply ends the coroutine here, and the finally block
                            // still aborts the request.
                            yield break;
                        }
                        JsonData jsonObj = tmpDataObj["accountInfoList"];
                        JsonData[] arrObj = JsonMapper.ToObject<JsonData[]>(jsonObj.ToJson());

                        List<LoginUI.OwnedAccountData> lstCharacter = new List<LoginUI.OwnedAccountData>();
                        for (int i = 0; i < arrObj.Length; ++i)
                        {
                            jsonObj = arrObj[i];
                            LoginUI.OwnedAccountData newCharData = new LoginUI.OwnedAccountData();
                            newCharData.lCharId = Convert.ToInt64((string)jsonObj["charId"]);
                            newCharData.nServerId = Convert.ToInt32((string)jsonObj["world"]);
                            newCharData.charName = (string)jsonObj["charName"];
                            newCharData.nMenPai = Convert.ToInt32((string)jsonObj["charMenPai"]);    // 门派
                            newCharData.nTransfer = Convert.ToInt32((string)jsonObj["charTransfer"]);    // 转数
                            newCharData.nLevel = Convert.ToInt32((string)jsonObj["charLevel"]);    // 等级
                            newCharData.sex = Convert.ToInt32((string)jsonObj["charSex"]);   // 性别
                            lstCharacter.Add(newCharData);
                        }

                        // 角色列表
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateOwnedAccountList, lstCharacter);

                        // The event fires even for an empty list, but only a non-empty list
                        // updates the cache, and an oversized body leaves the previous
                        // CharListData in place.
                        if (lstCharacter.Count > 0)
                        {
                            // 玩家偏好数据缓存
                            PlayerPreferenceData.LastAccountRequestCharList = GameManager.Instance.LoginInfo.AccData.m_account;
                            PlayerPreferenceData.LastDateRequestCharList = DateTime.Now.Month * 100 + DateTime.Now.Day;
                            if (strResult.Length < (10 * 10 * 1024))
                            {
                                PlayerPreferenceData.CharListData = strResult;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    reader.Close();
                }
                stream.Flush();
                stream.Close();
            }
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("[Error]:Exception:" + ex.Message + " " + ex.StackTrace);
        }
        finally
        {
            if (request != null)
            {
                request.Abort();
            }
        }
        // Final yield; all the work above runs on the first MoveNext, before this value is
        // produced.
        yield return 0;
    }
    // post请求
    public static HttpWebRequest CreatePostHttpRequest(string url, IDictionary<string, string> httpHeaders,
                                                 IDictionary<string, string> parameters, int timeout)
    {
        // Builds a form-encoded POST and writes its body right away, so the caller only has to
        // call GetResponse; with no parameters, no body is written and no length is set.
        if (string.IsNullOrEmpty(url))
        {
            throw new ArgumentNullException("url");
        }
        HttpWebRequest httpRequest = WebRequest.Create(url) as HttpWebRequest;
        httpRequest.Method = "POST";
        httpRequest.ContentType = "application/x-www-form-urlencoded";
        // Timeout limits the wait for a response and ReadWriteTimeout limits stream reads and
        // writes, both in milliseconds.
        httpRequest.Timeout = timeout;
        httpRequest.ReadWriteTimeout = timeout;
        httpRequest.SendChunked = false;
        httpRequest.TransferEncoding = null;
        // With KeepAlive off, the connection is not kept open for reuse after this request.
        httpRequest.KeepAlive = false;
        // set httpHeaders
        if (null != httpHeaders && httpHeaders.Count > 0)
        {
            foreach (KeyValuePair<string, string> item in httpHeaders)
            {
                httpRequest.Headers.Set(item.Key, item.Value);
            }
        }
        // set param
        if (null != parameters && parameters.Count > 0)
        {
            StringBuilder buffer = new StringBuilder();
            // pos marks the first pair, so only later pairs get a leading '&': channelId "5" and
            // serverId "12" become channelId=5&serverId=12, written as given with no URL encoding.
            int pos = 0;
            foreach (string key in parameters.Keys)
            {
                if (pos > 0)
                {
                    buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                }
                else
                {
                    buffer.AppendFormat("{0}={1}", key, parameters[key]);
                }
                pos++;
            }
            byte[] data = Encoding.UTF8.GetBytes(buffer.ToString());
            // ContentLength is the UTF-8 byte count rather than the character count, and it has to
            // be set before GetRequestStream is called.
            httpRequest.ContentLength = data.Length;
            using (Stream reqStream = httpRequest.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
            }
        }
        return httpRequest;
    }


}
