// Stand-in for the game's server: not the real server, a plain program that lets the game's code run.
// It serves http://127.0.0.1:<port>/game/<P.Packet name> (POST), reads each request into the game's own
// P.<Packet>.Req class from the {"Bytes": base64 of raw deflate of UTF-8 JSON} wrapper (T.Packet.PacketText,
// TORTEVIO.Compress.Act) and answers with the game's own P.<Packet>.Res class, wrapped the same way.
// State (users, tokens, PlayerData, mini-game keys, best scores) lives in memory, and in a state file
// when one is named, so that a later start of the game finds its account again.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : (Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "5080");
            var listener = Start(int.Parse(port), args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAME_SERVER_STATE"));
            Console.Error.WriteLine("game server stand-in on " + BaseUrl(listener));
            while (listener.IsListening)
                Thread.Sleep(1000);
            return 0;
        }

        /// <summary>Starts listening on http://127.0.0.1:port/game/ (port 0: a free port) and serves
        /// requests on a background thread, so a host program can run the server in its own process.</summary>
        public static HttpListener Start(int port, string statePath = null)
        {
            if (port == 0) port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/game/");
            listener.Start();
            var logic = new Logic(statePath);
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(logic, context));
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        /// <summary>A port of 127.0.0.1 that nothing listens on now.</summary>
        public static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>The base URL the listener serves, e.g. http://127.0.0.1:5080/game/.</summary>
        public static string BaseUrl(HttpListener listener)
        {
            foreach (var prefix in listener.Prefixes)
                return prefix;
            return null;
        }

        static void Serve(Logic logic, HttpListenerContext context)
        {
            try
            {
                string name = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                string answer;
                lock (logic)
                    answer = Wire.Wrap(logic.Handle(name, Wire.Unwrap(body)));
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json; charset=UTF-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    /// <summary>The game's packet wrapper: JSON { "Bytes": raw deflate of the UTF-8 JSON }.</summary>
    public static class Wire
    {
        public static string Unwrap(string body)
        {
            var packet = TORTEVIO.Json.F.ToObject<T.Packet.PacketText>(body);
            return Encoding.UTF8.GetString(TORTEVIO.Compress.Act.Decompress(packet.Bytes));
        }

        public static string Wrap(string json)
        {
            var packet = new T.Packet.PacketText();
            packet.Bytes = TORTEVIO.Compress.Act.Compress(Encoding.UTF8.GetBytes(json));
            return TORTEVIO.Json.F.ToJson(packet);
        }
    }
}
