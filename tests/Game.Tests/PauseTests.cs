using Xunit;

namespace Game.Tests
{
    // PauseWindow during a game (GemStoneCatch, one of the games that count pauses), through play.
    public class PauseTests
    {
        [Fact]
        public void Pause_button_back_key_and_app_pause_open_PauseWindow_the_fourth_pause_and_Main_menu_leave_the_game()
        {
            string toGame = "tap MainPage.Banner2\ntap SelectGame.Button\nwait 2.5\n";
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage + toGame +
                "tap GemStoneCatch.Pause\nwait 2\ntap PauseWindow.Continue\n" +
                "key escape\nkey escape\n" +
                "pause on\npause off\ntap PauseWindow.Continue\n" +
                "tap GemStoneCatch.Pause\ntap PauseWindow.Continue\ntap GemStoneCatch.Pause\n" +
                "sleep 0.6\n" + toGame + "tap GemStoneCatch.Pause\ntap PauseWindow.MainMenu\n" +
                "sleep 0.6\n" + toGame + "pause on\npause off\ntap PauseWindow.Continue\npause on\npause off\ntap PauseWindow.Continue\n" +
                "pause on\npause off\ntap PauseWindow.Continue\npause on\n");
            string paused = PlayRunner.After(output, "tap GemStoneCatch.Pause");
            Assert.Contains("[PauseWindow]", paused);
            Assert.Contains("LimitCount \"Pauses left 2\"", paused);
            // The game's clock stands while paused.
            Assert.Equal(PlayRunner.TimeBar(paused), PlayRunner.TimeBar(PlayRunner.After(output, "wait 2")));
            Assert.DoesNotContain("[PauseWindow]", PlayRunner.After(output, "tap PauseWindow.Continue"));

            Assert.Contains("[PauseWindow]", PlayRunner.After(output, "key escape"));
            Assert.DoesNotContain("[PauseWindow]", PlayRunner.After(output, "key escape", 2));
            Assert.Contains("LimitCount \"Pauses left 1\"", PlayRunner.After(output, "pause on"));
            Assert.Contains("LimitCount \"Pauses left 0\"", PlayRunner.After(output, "tap GemStoneCatch.Pause", 2));

            string left = PlayRunner.After(output, "tap GemStoneCatch.Pause", 3);
            Assert.Contains("[MainPage]", left);
            Assert.DoesNotContain("[GemStoneCatch]", left);
            Assert.DoesNotContain("[PauseWindow]", left);

            Assert.Contains("LimitCount \"Pauses left 2\"", PlayRunner.After(output, "tap GemStoneCatch.Pause", 4));
            string menu = PlayRunner.After(output, "tap PauseWindow.MainMenu");
            Assert.Contains("[MainPage]", menu);
            Assert.DoesNotContain("[GemStoneCatch]", menu);

            // The fourth pause by the app leaves the game and closes the window it opened.
            string leftByApp = PlayRunner.After(output, "pause on", 5);
            Assert.Contains("[MainPage]", leftByApp);
            Assert.DoesNotContain("[GemStoneCatch]", leftByApp);
            Assert.DoesNotContain("[PauseWindow]", leftByApp);
        }
    }
}
