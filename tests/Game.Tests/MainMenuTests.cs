using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // The menu screens played through play (jobs 3, 4, 13, 14, 15): main page, game selection, store,
    // popups and the back key.
    public class MainMenuTests
    {
        // Into Shining Star and out through the pause window's main menu; the sleep lets the server's
        // hold on the last StartMiniGame (500 ms of the clock) run out before the next start.
        const string PlayOnce = "tap MainPage.Banner4\ntap SelectGame.Button\nwait 3\nkey escape\ntap PauseWindow.MainMenu\nsleep 0.6\n";
        const string AdForHeart = "tap MainPage.AdsButton\ntap ExplainGame.ViewAdsButton\ntap PopupWindow.ConfirmButton\nwait 1\ntap ExplainGame.CloseButton\n";

        static int Hearts(string screen)
        {
            return Regex.Matches(screen, @"\n  Star[1-5] sprite=").Count;
        }

        [Fact]
        public void Main_page_shows_hearts_and_scores_a_play_spends_a_heart_and_the_tenth_play_asks_for_a_review()
        {
            string script = PlayRunner.ToMainPage + "tap MainPage.CafeButton\n";
            for (int i = 1; i <= 10; i++)
            {
                if (i == 6) script += "tap MainPage.Banner4\ntap SelectGame.Button\ntap PopupWindow.OKButton\ntap SelectGame.CloseButton\n";
                if (i > 5) script += AdForHeart;
                script += PlayOnce;
            }
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), script + "tap PopupWindow.ConfirmButton\n");

            string main = PlayRunner.After(output, "tap LoadingPanel.BgPanel");
            Assert.Equal(5, Hearts(main));
            Assert.Contains("Colon \"MAX\"", main);
            Assert.Contains("BannerText1 \"GemStone Mine score 0\"", main);
            Assert.Contains("BannerText5 \"Penguin House score 0\"", main);
            Assert.Contains("BannerText6 \"Coming soon\"", main);
            Assert.Contains("url https://m.cafe.naver.com/", PlayRunner.After(output, "tap MainPage.CafeButton"));

            string afterOne = PlayRunner.After(output, "tap PauseWindow.MainMenu");
            Assert.Equal(4, Hearts(afterOne));
            Assert.Matches("Minutes \"07\"\n  Colon \":\"\n  Seconds \"5[0-9]\"", afterOne);
            Assert.Equal(0, Hearts(PlayRunner.After(output, "tap PauseWindow.MainMenu", 5)));
            // No heart: the start is refused before a game shows; a watched ad gives one back.
            string refused = PlayRunner.After(output, "tap SelectGame.Button", 6);
            Assert.Contains("popup NotEnoughVenus", refused);
            Assert.DoesNotContain("[ShiningStar]", refused);
            // The ad question shows Ilenoar beside it.
            Assert.Contains("Ilenoar sprite=", PlayRunner.After(output, "tap ExplainGame.ViewAdsButton"));
            Assert.Equal(1, Hearts(PlayRunner.After(output, "wait 1")));

            Assert.DoesNotContain("popup GameReview", PlayRunner.After(output, "tap PauseWindow.MainMenu", 9));
            Assert.Contains("popup GameReview", PlayRunner.After(output, "tap PauseWindow.MainMenu", 10));
            // OK: the GameReview packet, then, on its answer, the store page.
            Assert.Contains("url market://details?id=", PlayRunner.After(output, "tap PopupWindow.ConfirmButton", 6));
        }

        [Fact]
        public void Game_selection_steps_through_the_five_games_and_Start_shows_the_countdown_over_the_game()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage +
                "tap MainPage.Banner2\ntap SelectGame.LeftButton\ntap SelectGame.LeftButton\n" +
                "tap SelectGame.RightButton\ntap SelectGame.RightButton\ntap SelectGame.Button\nwait 3\n");
            string catchGame = PlayRunner.After(output, "tap MainPage.Banner2");
            Assert.Contains("[SelectGame]", catchGame);
            Assert.Contains("Title \"GemStone Catch\"", catchGame);
            Assert.Contains("NoRecord \"No record\"", catchGame);
            Assert.Contains("Title \"GemStone Mine\"", PlayRunner.After(output, "tap SelectGame.LeftButton"));
            Assert.Contains("Title \"Penguin House\"", PlayRunner.After(output, "tap SelectGame.LeftButton", 2));
            Assert.Contains("Title \"GemStone Mine\"", PlayRunner.After(output, "tap SelectGame.RightButton"));
            Assert.Contains("HowToPlayText \"Tap boxes", PlayRunner.After(output, "tap SelectGame.RightButton"));

            string started = PlayRunner.After(output, "tap SelectGame.Button");
            Assert.Contains("[GemStoneCatch]", started);
            Assert.Contains("[GameStartEnd]", started);
            Assert.DoesNotContain("[MainPage]", started);
            Assert.DoesNotContain("[SelectGame]", started);
            Assert.DoesNotContain("[GameStartEnd]", PlayRunner.After(output, "wait 3"));
        }

        [Fact]
        public void Store_asks_no_ad_at_full_hearts_and_a_purchase_runs_to_the_billing_refusal()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage +
                "tap MainPage.AdsButton\ntap ExplainGame.ViewAdsButton\ntap PopupWindow.OKButton\n" +
                "tap ExplainGame.BuyButton1\ntap PopupWindow.OKButton\ntap ExplainGame.BuyButton5\n");
            Assert.Contains("[ExplainGame]", PlayRunner.After(output, "tap MainPage.AdsButton"));
            Assert.Contains("popup FullVenus", PlayRunner.After(output, "tap ExplainGame.ViewAdsButton"));
            string refused = PlayRunner.After(output, "tap ExplainGame.BuyButton1");
            Assert.Contains("popup PurchaseFailed", refused);
            Assert.Contains("Message \"The purchase failed\"", refused);
            Assert.DoesNotContain("[PopupWindow]", PlayRunner.After(output, "tap PopupWindow.OKButton", 3));
            // The refusal let the player buy again.
            Assert.Contains("popup PurchaseFailed", PlayRunner.After(output, "tap ExplainGame.BuyButton5"));
        }

        [Fact]
        public void Without_the_server_the_retry_popup_asks_until_the_lost_connection_popup_whose_OK_quits()
        {
            int port = GameServer.Program.FreePort();
            string script = "wait 4\n";
            for (int i = 0; i < 8; i++) script += "tap PopupWindow.OKButton\nwait 3\n";
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), script, "--server http://127.0.0.1:" + port + "/game/");
            string retry = PlayRunner.After(output, "wait 4");
            Assert.Contains("popup RetryConnecting", retry);
            Assert.Contains("Message \"Retrying the connection to the server\"", retry);
            // OK sends the packet again; after its last try the connection counts as lost.
            Assert.Contains("popup RetryConnecting", PlayRunner.After(output, "wait 3", 6));
            string lost = PlayRunner.After(output, "wait 3", 7);
            Assert.Contains("popup DisconnnectWithServer", lost);
            Assert.Contains("Message \"The connection to the server was lost\"", lost);
            // Before the login, OK on the lost connection quits.
            Assert.Contains("quit requested", PlayRunner.After(output, "tap PopupWindow.OKButton", 8));
        }

        [Fact]
        public void Back_key_closes_the_top_window_first_then_asks_to_exit_and_OK_quits()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage +
                "tap MainPage.OptionButton\ntap OptionWindow.ChangeFlagButton\nkey escape\nkey escape\n" +
                "key escape\nkey escape\nkey escape\ntap PopupWindow.ConfirmButton\n");
            string first = PlayRunner.After(output, "key escape");
            Assert.DoesNotContain("[SelectCountryWindow]", first);
            Assert.Contains("[OptionWindow]", first);
            Assert.DoesNotContain("[OptionWindow]", PlayRunner.After(output, "key escape", 2));
            Assert.Contains("popup ExitGame", PlayRunner.After(output, "key escape", 3));
            // On a yes/no popup the back key answers Cancel.
            Assert.DoesNotContain("[PopupWindow]", PlayRunner.After(output, "key escape", 4));
            Assert.Contains("popup ExitGame", PlayRunner.After(output, "key escape", 5));
            Assert.Contains("quit requested", PlayRunner.After(output, "tap PopupWindow.ConfirmButton"));
        }
    }
}
