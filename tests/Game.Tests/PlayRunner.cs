using System;
using System.Diagnostics;
using System.IO;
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
            var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Play.dll") + "\" --prefs \"" + prefs + "\" " + args)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            using (var process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                process.StandardInput.Write(script);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000), "play did not end");
                Assert.Contains("0 errors, 0 exceptions logged", error.Result);
                return output;
            }
        }

        public static string NewPrefs()
        {
            return Directory.CreateTempSubdirectory("game-prefs-").FullName;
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
