using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // Ranking (job 11), options (12), sound (16), saved state (17), language (18) and the debug
    // message box (19), as a player meets them from the main page.
    public class MenuServicesTests
    {
        // Online ranking from the server's stored scores: the total list with the player's own row,
        // a game's list under that game's name, "My rank" out of rank while the player has no score
        // in that game, and TOP100 bringing the rows back. Taps on the same packet type are a
        // second apart: the game refuses the type for 0.5 s after its answer.
        [Fact]
        public void Ranking_shows_total_and_per_game_lists_top_and_my_rank()
        {
            string prefs = PlayRunner.NewPrefs();
            File.WriteAllText(Path.Combine(prefs, "server-state.json"),
                "{\"GU_a\":{\"Data\":{\"UserId\":\"GU_a\",\"Nickname\":\"Alpha\",\"Country\":5,\"UserState\":7,\"MiniGameScore1\":300,\"MiniGameScore2\":1200},\"Secret\":1}," +
                "\"GU_b\":{\"Data\":{\"UserId\":\"GU_b\",\"Nickname\":\"Beta\",\"Country\":7,\"UserState\":7,\"MiniGameScore2\":900},\"Secret\":2}}");
            string output = PlayRunner.Play(prefs, PlayRunner.ToMainPage +
                "tap MainPage.RankingButton\nsleep 1\ntap RankingPage.Banner3\nsleep 1\n" +
                "tap RankingPage.MyScoreButton\nsleep 1\ntap RankingPage.Top100Button\nsleep 1\n");

            string total = PlayRunner.After(output, "sleep 1", 1);
            Assert.Contains("RankingType \"Total ranking\"", total);
            Assert.Contains("OnlineRankingScroll[0].Nickname \"Alpha\"", total);
            Assert.Contains("OnlineRankingScroll[0].Score \"1,500\"", total);
            Assert.Contains("OnlineRankingScroll[1].Nickname \"Beta\"", total);
            string catchTop = PlayRunner.After(output, "sleep 1", 2);
            Assert.Contains("RankingType \"GemStone Catch\"", catchTop);
            Assert.Contains("OnlineRankingScroll[0].Score \"1,200\"", catchTop);
            string mine = PlayRunner.After(output, "sleep 1", 3);
            Assert.Contains("OutofRank \"Out of rank\"", mine);
            Assert.DoesNotContain("OnlineRankingScroll[0]", mine);
            string back = PlayRunner.After(output, "sleep 1", 4);
            Assert.Contains("OnlineRankingScroll[1].Score \"900\"", back);
            Assert.DoesNotContain("OutofRank", back);
        }

        // Options as a guest: the music and sound switches, the bug report and mail links, the flag
        // change, and the account link through SelectLogin, which the sign-in stand-in refuses.
        [Fact]
        public void Options_switch_sound_open_links_change_flag_and_offer_the_account_link()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage +
                "tap MainPage.OptionButton\ntap OptionWindow.BGMButton\ntap OptionWindow.SFXButton\n" +
                "tap OptionWindow.BugReportButton\ntap OptionWindow.SendMsgButton\ntap OptionWindow.ChangeFlagButton\n" +
                "tap SelectCountryWindow.Flag5\nsleep 0.6\ntap SelectCountryWindow.Button\ntap OptionWindow.LogoutButton\ntap SelectLogin.LoginButton\nwait 5\n");

            Assert.Contains("BGMOnOff \"ON\"", PlayRunner.After(output, "tap MainPage.OptionButton"));
            Assert.Contains("BGMOnOff \"OFF\"", PlayRunner.After(output, "tap OptionWindow.BGMButton"));
            Assert.Contains("SFXOnOff \"OFF\"", PlayRunner.After(output, "tap OptionWindow.SFXButton"));
            Assert.Contains("url https://form.office.naver.com/", PlayRunner.After(output, "tap OptionWindow.BugReportButton"));
            Assert.Contains("url mailto:", PlayRunner.After(output, "tap OptionWindow.SendMsgButton"));
            Assert.Contains("[SelectCountryWindow]", PlayRunner.After(output, "tap OptionWindow.ChangeFlagButton"));
            Assert.DoesNotContain("[SelectCountryWindow]", PlayRunner.After(output, "tap SelectCountryWindow.Button"));
            string link = PlayRunner.After(output, "tap OptionWindow.LogoutButton");
            Assert.Contains("LogoutText \"Link account\"", link);
            Assert.Contains("[SelectLogin]", link);
            Assert.Contains("popup LoginAgain", PlayRunner.After(output, "wait 5"));
        }

        // Options, login, player data and the local ranking of a played game survive a restart.
        [Fact]
        public void Options_login_and_local_ranking_survive_a_restart()
        {
            string prefs = PlayRunner.NewPrefs();
            PlayRunner.Play(prefs, PlayRunner.ToMainPage +
                "tap MainPage.OptionButton\ntap OptionWindow.BGMButton\ntap OptionWindow.CloseButton\n" +
                "tap MainPage.Banner4\ntap SelectGame.Button\nwait 40\ntap ResultGame.Button\n");

            string second = PlayRunner.Play(prefs, "wait 4\ntap PopupWindow.OKButton\ntap LoadingPanel.BgPanel\n" +
                "tap MainPage.OptionButton\ntap OptionWindow.SendMsgButton\ntap OptionWindow.CloseButton\ntap MainPage.Banner4\n");
            Assert.DoesNotContain("[SelectLogin]", second);
            string options = PlayRunner.After(second, "tap MainPage.OptionButton");
            Assert.Contains("BGMOnOff \"OFF\"", options);
            Assert.Contains("SFXOnOff \"ON\"", options);
            Assert.Contains("NickName%20%3a%20Penguin1", PlayRunner.After(second, "tap OptionWindow.SendMsgButton"));
            Assert.Contains("LocalRankingScroll[0].Rank \"1\"", PlayRunner.After(second, "tap MainPage.Banner4"));
        }

        // On a Korean device the game takes its texts from the KR table.
        [Fact]
        public void Korean_system_language_shows_the_KR_texts()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage + "tap MainPage.OptionButton\n", "--language Korean");
            Assert.Contains("\"화면을 터치해 주세요\"", PlayRunner.After(output, "tap SelectCountryWindow.Button"));
            string options = PlayRunner.After(output, "tap MainPage.OptionButton");
            Assert.Contains("RankingText \"랭킹\"", options);
            Assert.Contains("BGMText \"배경음\"", options);
            Assert.Contains("LogoutText \"계정연동\"", options);
        }

        // The A key (GameVVMgr) opens the immediate-mode Yes/Cancel message box, one more each press;
        // Yes runs the box's action and closes it, x closes it.
        [Fact]
        public void A_key_opens_the_debug_message_box_and_its_buttons_close_it()
        {
            string log;
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), "wait 4\nscreen\nkey a\nkey a\ntap GUI.Yes\ntap GUI.x\n", out log);
            Assert.DoesNotContain("[GUI]", PlayRunner.After(output, "screen"));
            string box = PlayRunner.After(output, "key a");
            Assert.Contains("[GUI] window \"title\"\n  label \"message\"\n  button \"Yes\"\n  button \"x\"", box);
            Assert.Equal(2, Regex.Matches(PlayRunner.After(output, "key a", 2), "window \"title\"").Count);
            Assert.Single(Regex.Matches(PlayRunner.After(output, "tap GUI.Yes"), "window \"title\""));
            Assert.Contains("yes button test", log);
            Assert.DoesNotContain("[GUI]", PlayRunner.After(output, "tap GUI.x"));
        }

        // Sound: a game's start plays its music, a tap its sound, the main page's music starts again
        // when the player comes back; after the options switch both off, the next clips play muted.
        [Fact]
        public void Games_and_taps_play_their_sounds_and_switched_off_sounds_play_muted()
        {
            string toGame = "tap MainPage.Banner2\ntap SelectGame.Button\n";
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage + toGame + "wait 2.5\ntap GemStoneCatch.Pause\ntap PauseWindow.MainMenu\n" +
                "tap MainPage.OptionButton\ntap OptionWindow.BGMButton\ntap OptionWindow.SFXButton\ntap OptionWindow.CloseButton\nsleep 0.6\n" + toGame);
            Assert.Matches("(?m)^sound bgm_play3$", PlayRunner.After(output, "tap SelectGame.Button"));
            Assert.Matches("(?m)^sound sfx_touch$", PlayRunner.After(output, "tap MainPage.Banner2"));
            Assert.Matches("(?m)^sound bgm_main$", PlayRunner.After(output, "tap PauseWindow.MainMenu"));
            string muted = PlayRunner.After(output, "tap SelectGame.Button", 2);
            Assert.Matches("(?m)^sound sfx_touch muted$", muted);
            Assert.Matches("(?m)^sound bgm_play3 muted$", muted);
            Assert.DoesNotMatch("(?m)^sound (sfx_touch|bgm_play3)$", muted);
        }
    }
}
