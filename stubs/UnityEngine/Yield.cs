// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// Yield instructions for coroutines, and WWW/WWWForm (a real HTTP request through System.Net.Http).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal enum WaitKind { NextFrame, Seconds, Coroutine, Custom, EndOfFrame }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal WaitKind m_kind;
        internal object m_wait;
        internal int m_waitFrame;
        internal Engine.Phase m_waitPhase;
        internal double m_until;
        internal bool m_done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    // The request starts at construction (file:// URLs and plain paths are read from disk). Yielded from a
    // coroutine, the coroutine resumes on the next frame with the response in (keepWaiting waits for it).
// A failed request leaves text empty.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task m_task;
        byte[] m_bytes = new byte[0];

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_task = Task.Run(() => Fetch(url, postData, headers));
        }

        async Task Fetch(string u, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (u.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || !u.Contains("://"))
                {
                    var path = u.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(u).LocalPath : u;
                    if (File.Exists(path)) m_bytes = File.ReadAllBytes(path);
                    return;
                }
                var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, u);
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (var h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                using (var res = await s_client.SendAsync(req).ConfigureAwait(false))
                {
                    m_bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                }
            }
            catch (Exception e) { Debug.LogWarning("WWW " + u + ": " + (e.InnerException ?? e).Message); }
        }

        void WaitDone() { try { m_task.Wait(); } catch (AggregateException) { } }

        public bool isDone { get { return m_task.IsCompleted; } }
        public override bool keepWaiting { get { WaitDone(); return false; } }
        public string text
        {
            get
            {
                WaitDone();
                var s = Encoding.UTF8.GetString(m_bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }
        public void Dispose() { }

        public static string EscapeURL(string s)
        {
            if (s == null) return null;
            var sb = new StringBuilder();
            foreach (var b in Encoding.UTF8.GetBytes(s))
            {
                char ch = (char)b;
                if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9') || ch == '-' || ch == '_' || ch == '.' || ch == '*') sb.Append(ch);
                else if (ch == ' ') sb.Append('+');
                else sb.Append('%').Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }

    public sealed class WWWForm
    {
        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }
    }
}
