using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // PenguinHouse played through play, from the main page to the result and back.
    public class PenguinHouseTests
    {
        [Fact]
        public void PenguinHouse_sends_the_front_penguin_to_its_side_and_a_wrong_side_costs_a_second_and_the_combo()
        {
            string toGame = PlayRunner.ToMainPage + "tap MainPage.Banner4\ntap SelectGame.RightButton\ntap SelectGame.Button\nwait 2.5\n";
            // The queue as dealt (the front is drawn last) and the sides' colour signs (Penguin1 left, Penguin2
            // right); the same start again deals the same (seeded).
            string dealt = PlayRunner.After(PlayRunner.Play(PlayRunner.NewPrefs(), toGame), "wait 2.5");
            var queue = Regex.Matches(dealt, @"^  ([A-Z][a-z]+)\d\d Shadow:", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();
            string left = Regex.Match(dealt, @"Penguin1 sprite=([A-Za-z]+)1\n").Groups[1].Value;
            string first = queue[queue.Count - 1] == left ? "Left" : "Right";
            string second = queue[queue.Count - 2] == left ? "Left" : "Right";
            string wrong = second == "Left" ? "Right" : "Left";

            string output = PlayRunner.Play(PlayRunner.NewPrefs(),
                toGame + "tap PenguinHouse." + first + "\ntap PenguinHouse." + wrong + "\nwait 58\nwait 4\ntap ResultGame.Button\n");
            string right = PlayRunner.After(output, "tap PenguinHouse." + first);
            Assert.Contains("  Score \"50\"", right);
            Assert.Contains("  Combo \"1 Combo\"", right);
            string missed = PlayRunner.After(output, "tap PenguinHouse." + wrong, first == wrong ? 2 : 1);
            Assert.Contains("  Combo \"\"", missed);
            Assert.Contains("  Lutie sprite=Lutie3", missed);
            // 0.5 s passed and 1 s was taken.
            Assert.InRange(PlayRunner.TimeBar(right) - PlayRunner.TimeBar(missed), 1.45f, 1.55f);

            Assert.Contains("GameOver sprite", PlayRunner.After(output, "wait 58"));
            string result = PlayRunner.After(output, "wait 4", 2);
            Assert.Contains("  Score \"50\"", result);
            Assert.Contains("LocalRankingScroll[0].Score \"50\"", result);
            Assert.Contains("\"Penguin House score 50\"", PlayRunner.After(output, "tap ResultGame.Button"));
        }
    }
}
