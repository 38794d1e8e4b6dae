using Melvania;
using Newtonsoft.Json.Linq;
using P;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using T;
using T.Service;
using UnityEngine;
using TORTEVIO;
using TORTEVIO.Compress;
using TORTEVIO.Server;
using TORTEVIO.UI;

/// <summary>
/// Owns the request queue and sends at most one packet at a time; Update picks the next packet and
/// the SendPacket coroutine drives it to Close or to another try.
/// </summary>
public sealed class Server : MonoBehaviour
{
    private static Server instance = null;
    public static bool gSendingPacket = false;
    public const int MaxResPacket = 3;
    /// <summary>
    /// Starts at a random value so order numbers differ between runs; AddPacket increments it once
    /// per accepted request.
    /// </summary>
    private static int PacketOrderIndex = UnityEngine.Random.Range(0, 100000);
    List<PacketInfo> _packetInfos = new List<PacketInfo>();

    public bool _isSendPacket = false;
    bool _isCheckNetWork = true;
    public static int GameDataBackUpCount = 0;

    public static Server Instance
    {
        get
        {
            // Resolves in order: the cached instance, then a scene object named "Server", then a
            // new object with the component.
            if (instance == null)
            {
                GameObject c_Obj = GameObject.Find("Server");
                if (c_Obj == null)
                {
                    GameObject AngryObject = new GameObject("Server", typeof(Server));
                    instance = AngryObject.GetComponent<Server>();
                }
                else
                {
                    instance = c_Obj.GetComponent<Server>();
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// Only the first try (TryCount 0) sets and clears the global sending flag and working packet,
    /// so retries wrapped in a scope leave them as the first try set them.
    /// </summary>
    public class PacketScope : IDisposable
    {
        static P.Packet gWorkingPacket = P.Packet.End;
        int TryCount;

        public PacketScope(int tryCount, P.Packet workingPacket)
        {
            TryCount = tryCount;
            if (TryCount == 0)
            {
                gSendingPacket = true;
                gWorkingPacket = workingPacket;
            }
        }

        public static P.Packet WorkingPacket()
        {
            return gWorkingPacket;
        }

        public void Dispose()
        {
            if (TryCount == 0)
            {
                gSendingPacket = false;
                gWorkingPacket = P.Packet.End;
            }
        }
    }
    private IEnumerator SendErrorMsgToBsServerCor(string url, byte[] postData,
        Dictionary<string, string> headers)
    {
        using (WWW web = new WWW(url, postData, headers))
        {
            while (true)
            {
                if (web.isDone)
                {
                    break;
                }

                yield return null;
            }
        }
    }

    public void SendErrorMsgToBsServer(string msg)
    {
    }

    public enum PacketState
    {
        None,
        InQueue,
        ReadyToSend,
        Sending,
        Close
    }

    /// <summary>
    /// Queue entry for one request; moves InQueue -&gt; ReadyToSend -&gt; Sending -&gt; Close, or
    /// to None after an exception in Update.
    /// </summary>
    private class PacketInfo
    {
        PacketState _packetState;
        public P.Packet PacketType;
        public IReq IReqData;
        public Action<IRes> CallBack;
        public int FailCount;
        public IRes IResData = null;
        public PacketState PacketState => _packetState;
        public DateTime InqueueTime = C.Time.BeginTime;
        public DateTime SendingTime = C.Time.BeginTime;
        public DateTime CleseTime = C.Time.BeginTime;
        public int WaitMiliSecone = 5000;
        public int LeftTimeStageChangeSendingToClose = -10000;

        public PacketInfo()
        {
            SetPacketState(PacketState.InQueue);
        }

        /// <summary>
        /// The time stamp is taken on each transition, so setting the same state twice moves the
        /// time forward.
        /// </summary>
        public void SetPacketState(PacketState rhs)
        {
            _packetState = rhs;
            if (_packetState == PacketState.InQueue)
            {
                InqueueTime = DateTime.UtcNow;
            }
            else if (_packetState == PacketState.Sending)
            {
                SendingTime = DateTime.UtcNow;
            }

            if (_packetState == PacketState.Close)
            {
                CleseTime = DateTime.UtcNow;
            }
        }
    }

    public class ServerLog
    {
        public string NickName;
        public string Msg;
        public string StackTrace;
    }

    public static string MakeUrl(P.Packet packet)
    {
        return C.BSServer.Url + packet.ToString();
    }

    /// <summary>
    /// When compressed, the request JSON is UTF-8 encoded and compressed, stored in a PacketText,
    /// and that wrapper is serialized to JSON again; the server reply is unwrapped the same way in
    /// SendPacket.
    /// </summary>
    public static byte[] MakeData(P.IReq req, bool isCompress)
    {
        string str = TORTEVIO.Json.F.ToJson(req);
        if (isCompress == true)
        {
            var packet = new T.Packet.PacketText();
            byte[] rawData = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] compressed = TORTEVIO.Compress.Act.Compress(rawData);
            packet.Bytes = compressed;

            string compressedStr = TORTEVIO.Json.F.ToJson(packet);
            byte[] sendData = System.Text.Encoding.UTF8.GetBytes(compressedStr);
            return sendData;
        }
        else
        {
            byte[] sendData = System.Text.Encoding.UTF8.GetBytes(str);
            return sendData;
        }
    }

    public static Dictionary<String, String> MakeHeader(WWWForm form)
    {
        Dictionary<String, String> headers = form.headers;
        headers["Content-Type"] = "application/json";
        return headers;
    }

    /// <summary>
    /// Returns P.Packet.End and adds nothing while any live entry already has the same packet type,
    /// so each type is queued at most once. Passing End back tells the caller the request was
    /// dropped.
    /// </summary>
    public P.Packet AddPacket(IReq req, Action<IRes> callBack, int maxTryCount = 3, int waitMiliSecond = 4000)
    {
        PlayerPrefs.Save();

        bool canAdd = true;
        // Closed entries still block a new request of their type until Update clears them, about
        // 500 ms after Close.
        for (int i = 0; i < _packetInfos.Count; ++i)
        {
            PacketInfo info = _packetInfos[i];
            if (info == null) continue;

            if (info.PacketType == req.Packet)
            {
                canAdd = false;
            }
        }

        if (canAdd == true)
        {
            // The counter goes back to 0 once it reaches int.MaxValue, so order numbers are never
            // negative.
            req.PacketOrder = PacketOrderIndex++;
            if (PacketOrderIndex >= int.MaxValue)
            {
                PacketOrderIndex = 0;
            }

            PacketInfo packetInfo = new PacketInfo()
            {
                PacketType = req.Packet,
                IReqData = req,
                CallBack = callBack,
                WaitMiliSecone = waitMiliSecond,
            };

            // Null slots left by Update are filled first, so list indices stay stable for
            // coroutines that still hold an index.
            bool isPlaced = false;
            for (int i = 0; i < _packetInfos.Count; ++i)
            {
                if (_packetInfos[i] == null)
                {
                    _packetInfos[i] = packetInfo;
                    isPlaced = true;
                    break;
                }
            }
            if (isPlaced == false) _packetInfos.Add(packetInfo);
        }

        return canAdd ? req.Packet : P.Packet.End;
    }

    public enum SendPacketInsideResult
    {
        Fail_AlreaySendPacket = -700,
        Fail_UnregistePacket,
        Success = 0,
    }

    int GetPacketInfoCount(PacketState state)
    {
        int _sendingPacketCount = 0;
        for (int i = 0; i < _packetInfos.Count; ++i)
        {
            PacketInfo info = _packetInfos[i];
            if (info == null) continue;

            if (info.PacketState == state)
            {
                _sendingPacketCount++;
            }
        }
        return _sendingPacketCount;
    }

    /// <summary>
    /// Choice rule: null if every entry is null; the only non-null entry if there is one; otherwise
    /// the first Success, or else the last non-null entry. Example: [fail, null, fail] gives index
    /// 2.
    /// </summary>
    IRes GetBestResponse(IRes[] res)
    {
        int notFailCount = 0;
        for (int i = 0; i < res.Length; ++i)
        {
            IRes result = res[i];
            if (result != null) ++notFailCount;
        }

        if (notFailCount == 0) return null;
        if (notFailCount == 1)
        {
            for (int i = 0; i < res.Length; ++i)
            {
                IRes result = res[i];
                if (result != null) return result;
            }
        }

        int bestSelectIndex = -1;
        for (int i = 0; i < res.Length; ++i)
        {
            IRes result = res[i];
            if (result == null) continue;

            if (result.Result == Err.Success)
            {
                bestSelectIndex = i;
                break;
            }
            else
            {
                notFailCount--;
                if (notFailCount == 0)
                {
                    bestSelectIndex = i;
                    break;
                }
            }
        }
        return bestSelectIndex == -1 ? null : res[bestSelectIndex];
    }

    /// <summary>
    /// Holds the packet by index, not by reference, so the slot must not be moved or reused until
    /// this packet is closed; RemoveAllPacket breaks that rule.
    /// </summary>
    IEnumerator SendPacket(int workPacketIndex, int retryCount)
    {
        if (workPacketIndex < 0 || workPacketIndex >= _packetInfos.Count)
        {
            yield break;
        }

        PacketInfo pi = _packetInfos[workPacketIndex];
        string url = MakeUrl(pi.PacketType);

        // The policy table is indexed by the packet enum value, so it needs one entry per packet
        // type.
        PacketPolicy policy = C.Packet.gPacketPolicy[(int)pi.PacketType];

        pi.IReqData.UserId = global::G.UserId;
        pi.IReqData.Token = global::G.ServerSecret;

        if (Api.Query.GetNetworkMode() == true)
        {
            // Waits here until the device has a network; the popup reopens after each confirm
            // while it is still offline.
            while (Application.internetReachability == NetworkReachability.NotReachable)
            {
                bool isSucess = UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.InternetState);
                if (isSucess == true)
                {
                    while (true)
                    {
                        E.PopupEvent popupConfirmEvent = Api.Events.GetEvent<E.PopupEvent>();

                        if (popupConfirmEvent != null && popupConfirmEvent.IsConfirm == true
                        && popupConfirmEvent.PopupType == TORTEVIO.Game.PopupType.InternetState)
                        {
                            break;
                        }
                        yield return null;
                    }
                }
                yield return null;
            }
            BestHTTP.HTTPRequest request = new BestHTTP.HTTPRequest(new System.Uri(url), BestHTTP.HTTPMethods.Post);
            request.AddField("Cache-Control", "no-cache");

            request.RawData = MakeData(pi.IReqData, true);

            request.SetHeader("Content-Type", "application/json; charset=UTF-8");
            request.Timeout = new TimeSpan(0,0,0,0, policy.TimeOut);
            request.Send();
            yield return StartCoroutine(request);

            bool isNeedRetry = false;
            if (request.State == BestHTTP.HTTPRequestStates.Finished)
            {
                // The reply is expected in the same PacketText wrapper as the request: JSON, then
                // decompress, then UTF-8.
                T.Packet.PacketText switchPacket
                    = TORTEVIO.Json.F.ToObject<T.Packet.PacketText>(request.Response.DataAsText);
                var bytes = TORTEVIO.Compress.Act.Decompress(switchPacket.Bytes);
                string rawJson = Encoding.UTF8.GetString(bytes);

                // A null parse counts as a transport failure and goes through the retry path.
                pi.IResData = pi.IReqData.ParseRes(rawJson);              
                if (pi.IResData == null)
                {
                    isNeedRetry = true;
                }
                else if (pi.IResData.Result == Err.InValidUserIdOrToken)
                {
                    UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.InvalidAccessToken);
                }
                else if (pi.IResData.Result == Err.ServerInspect)
                {
                    P.VersionCheck.Res versionCheckRes = pi.IResData as P.VersionCheck.Res;
                    if (versionCheckRes != null)
                    {
                        global::UI.G.BeginServerInspect = versionCheckRes.BeginTime;
                        global::UI.G.EndServerInspect = versionCheckRes.EndTime;
                    }
                    UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.ServerInspect);
                }
                else if (pi.IResData.Result == Err.Unknown)
                {
                    if (policy.HandleUnknonwError == HandleUnknonwError.Retry)
                    {
                        isNeedRetry = true;
                    }
                }
                else if (pi.IResData.Result == Err.ProcessPacketData)
                {
                    // The server is still processing this packet, so wait 1 s and send it again.
                    yield return Wait.Seconds(1.0f);
                    isNeedRetry = true;
                }
                else
                {
                    // Returned player data is merged and written to disk before the callback, so
                    // callbacks see the updated data.
                    if (pi.IResData.PlayerData != null && UserData.Instance != null &&  pi.IResData.PlayerData.Count > 0)
                    {
                        UserData.Instance.PlayerDataValue.SetChangeDatas(pi.IResData.PlayerData);
                        Utl.BsData.SaveUserDataAtDisk(T.IBsData.Kind.Ud_PlayerData);
                    }

                    if (pi.IResData != null && pi.PacketType != P.Packet.AccountLink)
                    {
                        pi.CallBack(pi.IResData);
                    }
                }

                // The popup branches also reach Close without calling the callback, except
                // AccountLink, which gets its callback here, once, whatever the result.
                if (isNeedRetry == false)
                {
                    pi.SetPacketState(PacketState.Close);
                    Api.Events.AddEvent(E.EndSendPacket.GetFromPool(pi.IResData));

                    if (pi.IResData != null && pi.PacketType == P.Packet.AccountLink)
                    {
                        pi.CallBack(pi.IResData);
                    }
                }
            }
            else if (request.State == BestHTTP.HTTPRequestStates.TimedOut)
            {
                yield return Wait.Seconds(1.0f);
                isNeedRetry = true;
            }
            else
            {
                isNeedRetry = true;
            }

            // tryCount counts attempts including the first; with MaxTryCount 3, tries 0, 1 and 2
            // run and the third failure ends it.
            if (isNeedRetry == true)
            {
                int tryCount = retryCount + 1;
                if (tryCount >= policy.MaxTryCount) //  최대 회수되었을 때.
                {
                    // With the popup policy the packet stays in Sending, so Update sends nothing
                    // else until something else clears it.
                    if (policy.HandleHttpErrorMaxTry == HandleHttpErrorMaxTry.OpenNetworkConnectionAlert_Popup)
                    {
                        UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.DisconnnectWithServer);
                    }
                    else if (policy.HandleHttpErrorMaxTry == HandleHttpErrorMaxTry.Nothing)
                    {
                        pi.CallBack(null);
                        pi.SetPacketState(PacketState.Close);
                    }
                    Api.Events.AddEvent(E.EndSendPacket.GetFromPool(pi.IResData));
                }
                else
                {
                    if (policy.HandleHttpError == HandleHttpError.AskToRetryPopup)
                    {
                        bool isSucess = UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.RetryConnecting);
                        if (isSucess == true)
                        {
                            // The retry popup waits at most five minutes for a confirm, then
                            // retries anyway.
                            DateTime CheckDataTime = DateTime.UtcNow;
                            while (true)
                            {
                                TimeSpan span = DateTime.UtcNow - CheckDataTime;
                                if (span.TotalSeconds >= (60 * 5))    //  5분
                                {
                                    break;
                                }

                                E.PopupEvent popupConfirmEvent = Api.Events.GetEvent<E.PopupEvent>();
                                if (popupConfirmEvent != null && popupConfirmEvent.PopupType == TORTEVIO.Game.PopupType.RetryConnecting
                                && popupConfirmEvent.IsConfirm == true)
                                {
                                    break;
                                }
                                yield return null;
                            }
                        }
                    }

                    yield return Wait.Seconds(1.0f);
                    // The retry runs as a new coroutine on the same slot index; the state stays
                    // Sending, so Update does not start a second send meanwhile.
                    StartCoroutine(SendPacket(workPacketIndex, tryCount));
                }
            }
        }
    }

    public void RemoveAllPacket()
    {
        _packetInfos.Clear();
    }

    private void Update()
    {
        if (_packetInfos.Count == 0)
        {
            return;
        }

        try
        {
            for (int i = 0; i < _packetInfos.Count; ++i)
            {
                PacketInfo info = _packetInfos[i];

                if (info == null) continue;

                bool isRemovePacket = false;
                // Closed entries are kept about 500 ms (100 * 5) so AddPacket keeps rejecting a
                // repeat of the same type during that time.
                if (info.PacketState == PacketState.Close)
                {
                    TimeSpan span = DateTime.UtcNow - info.CleseTime;
                    if (info.CleseTime.Ticks <= C.Time.BeginTime.Ticks || span.TotalMilliseconds > 100 * 5)
                    {
                        isRemovePacket = true;
                    }
                }
                else if (info.PacketState == PacketState.None)
                {
                    isRemovePacket = true;
                }

                if (isRemovePacket == true)
                {
                    _packetInfos[i] = null;
                }
            }
        }
        catch (Exception e)
        {
            Utl.F.NoUse(e);
        }

        // 그릇에 패킷의 상황체크
        int index = -1;

        for (int i = 0; i < _packetInfos.Count; ++i)
        {
            PacketInfo info = _packetInfos[i];
            if (info == null) continue;

            if (info.PacketState == PacketState.Sending)
            {
                return;
            }
        }

        // Each Update does at most one step: promote one InQueue entry to ReadyToSend, or start
        // sending one ReadyToSend entry.
        try
        {
            int _sendingPacketCount = GetPacketInfoCount(PacketState.Sending);
            if (_sendingPacketCount != 0)
            {
                return;
            }

            // 송신준비된 패킷 찾기
            for (int i = 0; i < _packetInfos.Count; ++i)
            {
                PacketInfo info = _packetInfos[i];
                if (info == null) continue;

                if (info.PacketState == PacketState.ReadyToSend)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                for (int i = 0; i < _packetInfos.Count; ++i)
                {
                    PacketInfo info = _packetInfos[i];
                    if (info == null) continue;

                    if (info.PacketState == PacketState.InQueue)
                    {
                        _isCheckNetWork = true;
                        // Promotion resets _isCheckNetWork, so losing the network shows the
                        // InternetState popup once for each new packet.
                        info.SetPacketState(PacketState.ReadyToSend);
                        return;
                    }
                }
            }

            if (index != -1)
            {
                if (_isCheckNetWork == true && Application.internetReachability != NetworkReachability.NotReachable)
                {
                    // The state changes to Sending right after StartCoroutine; that works because
                    // the coroutine reads only the request data before its first yield.
                    StartCoroutine(SendPacket(index, 0));

                    _packetInfos[index].SetPacketState(PacketState.Sending);
                    Api.Events.AddEvent(E.BeginSendPacket.GetFromPool(_packetInfos[index].IReqData));

                    return;
                }
                else
                {
                    if (_isCheckNetWork == true)
                    {
                        UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.InternetState);
                        _isCheckNetWork = false;
                    }
                    else
                    {
                        // After the popup the queue stalls until the InternetState popup is
                        // confirmed; only then is the reachability check tried again.
                        E.PopupEvent popupEvent = Api.Events.GetEvent<E.PopupEvent>();
                        if (popupEvent != null
                        && popupEvent.IsConfirm == true
                        && popupEvent.PopupType == TORTEVIO.Game.PopupType.InternetState)
                        {
                            _isCheckNetWork = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            if (index != -1)
            {
                // On an exception the chosen packet goes to None, so the next Update removes it,
                // and listeners get an end event with a null response.
                _packetInfos[index].SetPacketState(PacketState.None);
                Api.Events.AddEvent(E.EndSendPacket.GetFromPool(null));
            }
        }
    }
}
