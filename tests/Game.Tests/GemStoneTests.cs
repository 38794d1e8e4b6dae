using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // GemStoneCatch and GemStoneMine played through play, from the main page to the result and back. The
    // boards are dealt at random, so the player reads each screen before the next tap (a session, not a
    // fixed script).
    public class GemStoneTests
    {
        [Fact]
        public void GemStoneCatch_scores_the_matching_gem_and_a_second_game_ranks_below_the_first()
        {
            using (var play = new Session(PlayRunner.NewPrefs()))
            {
                play.ToMainPage();
                play.Do("tap MainPage.Banner2");
                play.Do("tap SelectGame.Button");
                string s = play.Do("wait 2.5");
                // The gem to find is the middle of the strip (Show04); the box holding it scores 500.
                Assert.Null(Control(s, "GemStoneCatch", "Cover01"));
                string target = Control(s, "GemStoneCatch", "Show04");
                int box = Enumerable.Range(1, 28).First(i => Control(s, "GemStoneCatch", "Item" + i.ToString("00")) == target);
                s = play.Do("tap GemStoneCatch.Box" + box.ToString("00"));
                Assert.Equal("\"500\"", Control(s, "GemStoneCatch", "Score"));
                Assert.Equal("\"1 Combo\"", Control(s, "GemStoneCatch", "Combo"));

                Assert.NotNull(Control(play.Do("wait 59"), "GameStartEnd", "GameOver"));
                s = play.Do("wait 4");
                Assert.Equal("\"500\"", Control(s, "ResultGame", "Score"));
                Assert.Equal("\"New record\"", Control(s, "ResultGame", "NewRecordText"));
                Assert.Contains("LocalRankingScroll[0].Score \"500\"", s);
                Assert.Contains("\"GemStone Catch score 500\"", play.Do("tap ResultGame.Button"));

                // A second round, no tap: 0 points, saved below the first.
                play.Do("tap MainPage.Banner2");
                play.Do("tap SelectGame.Button");
                play.Do("wait 64");
                s = play.Do("wait 1");
                Assert.Contains("Personal record\nRank 2\"", s);
                Assert.Null(Control(s, "ResultGame", "NewRecordText"));
                Assert.Contains("LocalRankingScroll[0].Score \"500\"", s);
                Assert.Contains("LocalRankingScroll[1].Score \"0\"", s);
            }
        }

        [Fact]
        public void GemStoneMine_opens_boxes_until_a_pair_matches_and_the_result_becomes_the_best_score()
        {
            using (var play = new Session(PlayRunner.NewPrefs()))
            {
                play.ToMainPage();
                play.Do("tap MainPage.Banner1");
                play.Do("tap SelectGame.Button");
                string s = play.Do("wait 2.5");
                Assert.Equal("sprite=BoxTop", Control(s, "GemStoneMine", "Item01"));
                // Open boxes in order; once a gem shows that an earlier box showed, open that box too.
                var seen = new string[43];
                for (int k = 1; k <= 42 && Control(s, "GemStoneMine", "Score") == "\"0\""; k++)
                {
                    s = play.Do("tap GemStoneMine.Box" + k.ToString("00"));
                    seen[k] = Control(s, "GemStoneMine", "Item" + k.ToString("00"));
                    int earlier = Array.IndexOf(seen, seen[k]);
                    if (seen[k] != "sprite=TrapNazar" && earlier < k && Control(s, "GemStoneMine", "Score") == "\"0\"")
                        s = play.Do("tap GemStoneMine.Box" + earlier.ToString("00"));
                }
                Assert.Equal("\"5,000\"", Control(s, "GemStoneMine", "Score"));

                int remain = int.Parse(Control(s, "GemStoneMine", "RemainSecond").Trim('"'));
                Assert.NotNull(Control(play.Do("wait " + (remain + 0.5)), "GameStartEnd", "GameOver"));
                s = play.Do("wait 4");
                Assert.Equal("\"5,000\"", Control(s, "ResultGame", "Score"));
                Assert.Contains("LocalRankingScroll[0].Score \"5,000\"", s);
                Assert.Contains("\"GemStone Mine score 5000\"", play.Do("tap ResultGame.Button"));
            }
        }

        // What the control shows on the group's part of the screen (first line), or null when not shown.
        static string Control(string screen, string group, string key)
        {
            int at = screen.IndexOf("[" + group + "]", StringComparison.Ordinal);
            if (at < 0) return null;
            int end = screen.IndexOf("\n[", at, StringComparison.Ordinal);
            var m = Regex.Match(end < 0 ? screen.Substring(at) : screen.Substring(at, end - at), "^  " + Regex.Escape(key) + " (.*)$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value : null;
        }

        // play, one command at a time: each command is followed by "screen", whose echo marks the end of
        // what the command printed.
        internal sealed class Session : IDisposable
        {
            readonly Process _process;
            readonly System.Threading.Tasks.Task<string> _error;

            public Session(string prefs)
            {
                _process = PlayRunner.Start(prefs, "", out _error);
            }

            public void ToMainPage()
            {
                foreach (var command in PlayRunner.ToMainPage.Split('\n', StringSplitOptions.RemoveEmptyEntries)) Do(command);
            }

            public string Do(string command)
            {
                _process.StandardInput.Write(command + "\nscreen\n");
                _process.StandardInput.Flush();
                var text = new StringBuilder();
                string line;
                while ((line = _process.StandardOutput.ReadLine()) != null && line != "> screen") text.Append(line).Append('\n');
                string all = text.ToString();
                int at = all.IndexOf("> " + command + "\n", StringComparison.Ordinal);
                Assert.True(at >= 0, "play did not take " + command);
                return all.Substring(at);
            }

            public void Dispose()
            {
                _process.StandardInput.Close();
                _process.StandardOutput.ReadToEnd();
                PlayRunner.End(_process, _error);
                _process.Dispose();
            }
        }
    }
}
