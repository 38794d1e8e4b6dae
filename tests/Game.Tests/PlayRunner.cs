using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Game.Tests
{
    // Runs the game as a player starts it: play (with the game server stand-in in its process), scripted
    // on standard input; each start is its own process. Returns what play printed.
    public static class PlayRunner
    {
        // A first start as a guest, from the boot to the main page.
        public const string ToMainPage =
            "wait 4\ntap SelectLogin.GuestButton\ntype NicknameWindow.InputField Penguin1\ntap NicknameWindow.Button\n" +
            "tap SelectCountryWindow.Flag3\ntap SelectCountryWindow.Button\ntap PopupWindow.OKButton\ntap LoadingPanel.BgPanel\n";

        // args: further play settings, e.g. "--language Korean".
        public static string Play(string prefs, string script, string args = "")
        {
            string log;
            return Play(prefs, script, out log, args);
        }

        // As Play; log: what play wrote to standard error (the game's log).
        public static string Play(string prefs, string script, out string log, string args = "")
        {
            Task<string> error;
            using (var process = Start(prefs, args, out error))
            {
                process.StandardInput.Write(script);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                End(process, error);
                log = error.Result;
                return output;
            }
        }

        // Starts play; error gathers what it writes to standard error.
        public static Process Start(string prefs, string args, out Task<string> error)
        {
            var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Play.dll") + "\" --prefs \"" + prefs + "\" " + args)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            var process = Process.Start(info);
            error = process.StandardError.ReadToEndAsync();
            return process;
        }

        // After the end of input: play ends, having logged no error and no exception.
        public static void End(Process process, Task<string> error)
        {
            Assert.True(process.WaitForExit(120000), "play did not end");
            Assert.Contains("0 errors, 0 exceptions logged", error.Result);
        }

        // The game server's part for one answer: every packet gets this reply, wrapped as the server
        // wraps it (T.Packet.PacketText of the deflated JSON), at GameServer.Program.BaseUrl(listener).
        public static HttpListener ServerAnswering(P.IRes res)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + GameServer.Program.FreePort() + "/game/");
            listener.Start();
            var body = System.Text.Encoding.UTF8.GetBytes(GameServer.Wire.Wrap(TORTEVIO.Json.F.ToJson(res)));
            Task.Run(async () =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        var context = await listener.GetContextAsync();
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }   // stopped
            });
            return listener;
        }

        public static string NewPrefs()
        {
            return Directory.CreateTempSubdirectory("game-prefs-").FullName;
        }

        // The seconds left on a game's 60 s time bar.
        public static float TimeBar(string screen)
        {
            return float.Parse(Regex.Match(screen, @"TimeBar slider=([0-9.]+)/60").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        // Everything printed after the nth line of the given command (up to the next command).
        public static string After(string output, string command, int nth = 1)
        {
            int at = -1;
            for (int i = 0; i < nth; ++i)
                at = output.IndexOf("> " + command + "\n", at + 1, StringComparison.Ordinal);
            Assert.True(at >= 0, "no command " + command);
            int next = output.IndexOf("\n> ", at + 1, StringComparison.Ordinal);
            return next < 0 ? output.Substring(at) : output.Substring(at, next - at);
        }
    }
}
