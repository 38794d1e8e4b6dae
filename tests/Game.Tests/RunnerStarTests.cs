using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // DessertRunner and ShiningStar played through play, from the main page to the result and back.
    public class RunnerStarTests
    {
        [Fact]
        public void DessertRunner_scores_the_dessert_Alay_ate_then_ends_on_the_third_timeout_with_the_servers_score()
        {
            string toGame = PlayRunner.ToMainPage + "tap MainPage.Banner3\ntap SelectGame.Button\n";
            // What stage 1 asks for and which dish holds it; the same start again deals the same (seeded).
            string dealt = PlayRunner.After(PlayRunner.Play(PlayRunner.NewPrefs(), toGame), "tap SelectGame.Button");
            string food = Regex.Match(dealt, @"Question01 sprite=IconFoodB#(\d+)\n").Groups[1].Value;
            string dish = Regex.Match(dealt, @"Food(\d\d) sprite=IconFood#" + food + "\n").Groups[1].Value;
            Assert.NotEqual("", dish);

            string output = PlayRunner.Play(PlayRunner.NewPrefs(),
                toGame + "wait 6\nwait 1.5\ntap DessertRunner.Dish" + dish + "\nwait 42\ntap ResultGame.Button\n");
            Assert.Contains("Question01 sprite=Plate", PlayRunner.After(output, "wait 6"));
            Assert.Contains("Question01 sprite=Qmark", PlayRunner.After(output, "wait 1.5"));
            string cleared = PlayRunner.After(output, "tap DessertRunner.Dish" + dish);
            Assert.Contains("Finished sprite=Success", cleared);
            Assert.Contains("Step02 sprite=Count", cleared);
            // 2500 for stage 1, and 500 a second of the 5 left.
            string score = Regex.Match(cleared, "  Score \"([0-9,]+)\"").Groups[1].Value;
            int points = int.Parse(score.Replace(",", ""));
            Assert.InRange(points, 4500, 5000);

            string result = PlayRunner.After(output, "wait 42");
            Assert.Contains("[ResultGame]", result);
            Assert.Contains("  Score \"" + score + "\"", result);
            Assert.Contains("LocalRankingScroll[0].Score \"" + score + "\"", result);
            Assert.Contains("\"Dessert Runner score " + points + "\"", PlayRunner.After(output, "tap ResultGame.Button"));
        }

        [Fact]
        public void DessertRunner_a_miss_at_stage_37_brings_back_the_3_s_run_of_stage_1()
        {
            using (var play = new GemStoneTests.Session(PlayRunner.NewPrefs()))
            {
                // Half a second at a time until the screen shows what is asked for.
                Func<string, string> until = shown =>
                {
                    for (int waits = 0; waits < 30; waits++)
                    {
                        string screen = play.Do("wait 0.5");
                        if (screen.Contains(shown)) return screen;
                    }
                    throw new Xunit.Sdk.XunitException("no " + shown);
                };
                play.ToMainPage();
                play.Do("tap MainPage.Banner3");
                play.Do("tap SelectGame.Button");
                // Every stage up to 36 cleared: the dishes asked for, tapped once Alay has run past them.
                for (int stage = 1; stage <= 37; stage++)
                {
                    string screen = until("Question01 sprite=IconFoodB#");
                    var dishes = Regex.Matches(screen, @"Question\d\d sprite=IconFoodB#(\d+)\n")
                        .Select(q => Regex.Match(screen, @"Food(\d\d) sprite=IconFood#" + q.Groups[1].Value + "\n").Groups[1].Value).ToList();
                    until("Question01 sprite=Qmark");
                    if (stage == 37) break;
                    foreach (var dish in dishes) screen = play.Do("tap DessertRunner.Dish" + dish);
                    Assert.Contains("Finished sprite=Success", screen);
                }
                // Stage 37 runs out of time: back at stage 1, Alay takes her 3 s again after the 2 s wait.
                Assert.Contains("Step02 sprite=EmptyBar", until("Question01 sprite=IconFoodB#"));
                Assert.DoesNotContain("Qmark", play.Do("wait 2.5"));
            }
        }

        [Fact]
        public void ShiningStar_Lutie_runs_while_held_and_wraps_and_the_game_ends_when_bombs_took_the_hearts()
        {
            string output = PlayRunner.Play(PlayRunner.NewPrefs(), PlayRunner.ToMainPage +
                "tap MainPage.Banner4\ntap SelectGame.Button\nwait 3\n" +
                "hold ShiningStar.Left\nwait 1\nrelease ShiningStar.Left\n" +
                "hold ShiningStar.Right\nwait 1\nrelease ShiningStar.Right\n" +
                "wait 45\ntap ResultGame.Button\n");
            Assert.DoesNotContain("LutieImage2", PlayRunner.After(output, "wait 3"));
            // 1.5 s at 240 px/s: at the left edge, her copy comes in from the right.
            string edge = PlayRunner.After(output, "release ShiningStar.Left");
            Assert.Contains("LutieImage1 sprite=", edge);
            Assert.Contains("LutieImage2 sprite=", edge);
            // As long back: in the middle again, one Lutie on the screen.
            Assert.Single(Regex.Matches(PlayRunner.After(output, "release ShiningStar.Right"), "LutieImage"));

            string result = PlayRunner.After(output, "wait 45");
            Assert.Contains("[ResultGame]", result);
            string score = Regex.Match(result, "  Score \"([0-9,]+)\"").Groups[1].Value;
            Assert.Contains("LocalRankingScroll[0].Score \"" + score + "\"", result);
            Assert.Contains("\"Shining Star score " + score.Replace(",", "") + "\"", PlayRunner.After(output, "tap ResultGame.Button"));
        }
    }
}
