using Xunit;

namespace Game.Tests
{
    // The game as a player starts it: play (the host's part: scenes from the game's own types, frames,
    // taps) with the game server stand-in, each start its own process, scripted on standard input.
    public class StartTests
    {
        [Fact]
        public void Boot_shows_the_logo_then_the_loading_panel_and_login_choice_once_VersionCheck_is_answered()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), "screen\nwait 4\n");
            Assert.Contains("[LogoMain]", PlayRunner.After(output, "screen"));
            string loaded = PlayRunner.After(output, "wait 4");
            Assert.Contains("[Shadow]", loaded);
            Assert.Contains("[LoadingPanel]", loaded);
            Assert.Contains("[SelectLogin]", loaded);
        }

        [Fact]
        public void First_start_as_guest_reaches_the_main_page_and_a_second_start_skips_the_login()
        {
            string prefs = PlayRunner.NewPrefs();
            string first = PlayRunner.Play(prefs,
                "wait 4\ntap SelectLogin.GuestButton\nwait 2\n" +
                "type NicknameWindow.InputField GMpenguin\ntap NicknameWindow.Button\n" +
                "type NicknameWindow.InputField Penguin1\ntap NicknameWindow.Button\n" +
                "tap SelectCountryWindow.Flag3\ntap SelectCountryWindow.Button\n" +
                "tap PopupWindow.OKButton\ntap LoadingPanel.BgPanel\n");
            Assert.Contains("[NicknameWindow]", PlayRunner.After(first, "tap SelectLogin.GuestButton"));
            Assert.Contains("Warning \"This name cannot be used\"", PlayRunner.After(first, "tap NicknameWindow.Button"));
            Assert.Contains("[SelectCountryWindow]", PlayRunner.After(first, "tap NicknameWindow.Button", 2));
            string touch = PlayRunner.After(first, "tap SelectCountryWindow.Button");
            Assert.Contains("\"Please touch the screen\"", touch);
            Assert.Contains("popup AlertGuest", touch);
            Assert.DoesNotContain("CancelText", touch);
            Assert.DoesNotContain("LoginBtnText", touch);
            Assert.DoesNotContain("LoadingPercent", touch);
            string main = PlayRunner.After(first, "tap LoadingPanel.BgPanel");
            Assert.Contains("[MainPage]", main);
            Assert.DoesNotContain("[LoadingPanel]", main);

            string second = PlayRunner.Play(prefs, "wait 4\ntap PopupWindow.OKButton\ntap LoadingPanel.BgPanel\n");
            Assert.DoesNotContain("[SelectLogin]", second);
            Assert.DoesNotContain("[NicknameWindow]", second);
            Assert.Contains("[MainPage]", PlayRunner.After(second, "tap LoadingPanel.BgPanel"));
        }

        [Fact]
        public void A_refused_version_opens_the_update_popup_and_the_boot_stops()
        {
            using (var server = PlayRunner.ServerAnswering(new P.VersionCheck.Res { Result = TORTEVIO.Server.Err.NotMatchAPKVersion }))
            {
                string output = PlayRunner.Play(PlayRunner.NewPrefs(), "wait 4\ntap PopupWindow.OKButton\nwait 2\n",
                    "--server " + GameServer.Program.BaseUrl(server));
                Assert.Contains("popup UpdateApplication", PlayRunner.After(output, "wait 4"));
                Assert.Contains("url market://", PlayRunner.After(output, "tap PopupWindow.OKButton"));
                Assert.DoesNotContain("[SelectLogin]", output);
            }
        }
    }
}
