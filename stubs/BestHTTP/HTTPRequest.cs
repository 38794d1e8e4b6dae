// Stands in for BestHTTP's HTTPRequest and HTTPResponse (a third-party plugin whose code is not here;
// src/BestHTTP holds its delegates and enums). Only the members the game's code calls. The request is
// real: System.Net.Http sends it when Send() is called.
// Game time stands still while the network works, so runs are repeatable:
// - `yield return StartCoroutine(request)`: the request is an IEnumerator that, like a real request,
//   takes at least one frame: its first MoveNext yields, its second waits (blocking) until the
//   response is in, then ends.
// - a request made with a callback: the callback runs on the main thread on the frame after Send(),
//   from an object (as BestHTTP's own update object does), which waits (blocking) until the
//   response is in.
// State: Finished when a response came (whatever its status code), TimedOut when no response came
// within Timeout, ConnectionTimedOut when the connection could not be made in time, Error otherwise
// (Exception says why).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public sealed class HTTPRequest : IEnumerator
    {
        static readonly HttpClient s_client = new HttpClient(new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(20) })
        {
            Timeout = System.Threading.Timeout.InfiniteTimeSpan
        };

        readonly Uri _uri;
        readonly HTTPMethods _method;
        readonly OnRequestFinishedDelegate _callback;
        readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();
        readonly Dictionary<string, string> _headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Task _task;
        bool _completed;
        // Set by the network thread; published on the main thread by Complete().
        HTTPRequestStates _resultState;
        Exception _resultException;
        byte[] _resultData;

        public HTTPRequest(Uri uri, HTTPMethods methodType)
        {
            _uri = uri;
            _method = methodType;
        }

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback)
        {
            _uri = uri;
            _method = HTTPMethods.Get;
            _callback = callback;
        }

        // The body as given. When set, the fields added with AddField are not sent.
        public byte[] RawData { get; set; }

        // How long to wait for the whole response.
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);

        public HTTPRequestStates State { get; private set; }
        public Exception Exception { get; private set; }
        public HTTPResponse Response { get; private set; }

        // A form field, sent url-encoded as the body (unless RawData is set).
        public void AddField(string fieldName, string value)
        {
            _fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void SetHeader(string name, string value)
        {
            _headers[name] = value;
        }

        public HTTPRequest Send()
        {
            if (_task != null) return this;
            State = HTTPRequestStates.Processing;
            var message = BuildMessage();
            var timeout = Timeout;
            _task = Task.Run(() => Run(message, timeout));
            if (_callback != null) UpdateDelegator.Add(this);
            return this;
        }

        HttpRequestMessage BuildMessage()
        {
            var message = new HttpRequestMessage(_method == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, _uri);
            if (RawData != null) message.Content = new ByteArrayContent(RawData);
            else if (_fields.Count > 0) message.Content = new FormUrlEncodedContent(_fields);
            foreach (var h in _headers)
            {
                if (message.Headers.TryAddWithoutValidation(h.Key, h.Value)) continue;
                if (message.Content == null) continue;
                message.Content.Headers.Remove(h.Key);
                message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            return message;
        }

        async Task Run(HttpRequestMessage message, TimeSpan timeout)
        {
            using (var cts = new CancellationTokenSource(timeout))
            {
                try
                {
                    using (var response = await s_client.SendAsync(message, HttpCompletionOption.ResponseContentRead, cts.Token).ConfigureAwait(false))
                        _resultData = await response.Content.ReadAsByteArrayAsync(cts.Token).ConfigureAwait(false);
                    _resultState = HTTPRequestStates.Finished;
                }
                catch (Exception e) when (cts.IsCancellationRequested)
                {
                    _resultState = HTTPRequestStates.TimedOut;
                    _resultException = e;
                }
                catch (Exception e)
                {
                    bool connectTimeout = false;
                    for (var x = e; x != null; x = x.InnerException) if (x is TimeoutException) connectTimeout = true;
                    _resultState = connectTimeout ? HTTPRequestStates.ConnectionTimedOut : HTTPRequestStates.Error;
                    _resultException = e;
                }
                finally
                {
                    message.Dispose();
                }
            }
        }

        // On the main thread: waits until the response is in, publishes the outcome and calls the
        // callback (once).
        internal void Complete()
        {
            if (_completed || _task == null) return;
            _completed = true;
            _task.Wait();
            State = _resultState;
            Exception = _resultException;
            Response = _resultState == HTTPRequestStates.Finished ? new HTTPResponse(_resultData) : null;
            UpdateDelegator.Remove(this);
            if (_callback == null) return;
            try { _callback(this, Response); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // IEnumerator: one step that waits for the response and ends.
        public object Current { get { return null; } }
        bool _yielded;

        public bool MoveNext()
        {
            if (!_yielded) return _yielded = true;
            Complete();
            return false;
        }
        public void Reset() { }

        // Delivers the callbacks of requests sent on earlier frames, once a frame, in the order sent.
        sealed class UpdateDelegator : MonoBehaviour
        {
            static UpdateDelegator s_instance;
            readonly List<KeyValuePair<int, HTTPRequest>> _pending = new List<KeyValuePair<int, HTTPRequest>>();

            internal static void Add(HTTPRequest request)
            {
                if (s_instance == null)
                {
                    var go = new GameObject("HTTP Update Delegator");
                    DontDestroyOnLoad(go);
                    s_instance = go.AddComponent<UpdateDelegator>();
                }
                s_instance._pending.Add(new KeyValuePair<int, HTTPRequest>(Time.frameCount, request));
            }

            internal static void Remove(HTTPRequest request)
            {
                if (s_instance != null) s_instance._pending.RemoveAll(e => e.Value == request);
            }

            void Update()
            {
                foreach (var e in _pending.Where(e => e.Key < Time.frameCount).ToArray()) e.Value.Complete();
            }
        }
    }

    public sealed class HTTPResponse
    {
        readonly byte[] _data;
        string _text;

        internal HTTPResponse(byte[] data) { _data = data ?? new byte[0]; }

        // The body as UTF-8 text.
        public string DataAsText
        {
            get { if (_text == null) _text = System.Text.Encoding.UTF8.GetString(_data); return _text; }
        }
    }
}
