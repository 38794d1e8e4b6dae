using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Game.Tests
{
    // The game as a player starts it: play (the host's part: scenes from the game's own types, frames,
    // taps) with the game server stand-in, each start its own process, scripted on standard input.
    public class StartTests
    {
        static string Play(string prefs, string script)
        {
            var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Play.dll") + "\" --prefs \"" + prefs + "\"")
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

        static string NewPrefs()
        {
            return Directory.CreateTempSubdirectory("game-prefs-").FullName;
        }

        // Everything printed after the nth line of the given command (up to the next command).
        static string After(string output, string command, int nth = 1)
        {
            int at = -1;
            for (int i = 0; i < nth; ++i)
                at = output.IndexOf("> " + command + "\n", at + 1, StringComparison.Ordinal);
            Assert.True(at >= 0, "no command " + command);
            int next = output.IndexOf("\n> ", at + 1, StringComparison.Ordinal);
            return next < 0 ? output.Substring(at) : output.Substring(at, next - at);
        }

        [Fact]
        public void Boot_shows_the_logo_then_the_loading_panel_and_login_choice_once_VersionCheck_is_answered()
        {
            string output = Play(NewPrefs(), "screen\nwait 4\n");
            Assert.Contains("[LogoMain]", After(output, "screen"));
            string loaded = After(output, "wait 4");
            Assert.Contains("[Shadow]", loaded);
            Assert.Contains("[LoadingPanel]", loaded);
            Assert.Contains("[SelectLogin]", loaded);
        }

        [Fact]
        public void First_start_as_guest_reaches_the_main_page_and_a_second_start_skips_the_login()
        {
            string prefs = NewPrefs();
            string first = Play(prefs,
                "wait 4\ntap SelectLogin.GuestButton\nwait 2\n" +
                "type NicknameWindow.InputField GMpenguin\ntap NicknameWindow.Button\n" +
                "type NicknameWindow.InputField Penguin1\ntap NicknameWindow.Button\n" +
                "tap SelectCountryWindow.Flag3\ntap SelectCountryWindow.Button\n" +
                "tap PopupWindow.OKButton\ntap LoadingPanel.BgPanel\n");
            Assert.Contains("[NicknameWindow]", After(first, "tap SelectLogin.GuestButton"));
            Assert.Contains("Warning \"This name cannot be used\"", After(first, "tap NicknameWindow.Button"));
            Assert.Contains("[SelectCountryWindow]", After(first, "tap NicknameWindow.Button", 2));
            Assert.Contains("\"Please touch the screen\"", After(first, "tap SelectCountryWindow.Button"));
            string main = After(first, "tap LoadingPanel.BgPanel");
            Assert.Contains("[MainPage]", main);
            Assert.DoesNotContain("[LoadingPanel]", main);

            string second = Play(prefs, "wait 4\ntap PopupWindow.OKButton\ntap LoadingPanel.BgPanel\n");
            Assert.DoesNotContain("[SelectLogin]", second);
            Assert.DoesNotContain("[NicknameWindow]", second);
            Assert.Contains("[MainPage]", After(second, "tap LoadingPanel.BgPanel"));
        }
    }
}
