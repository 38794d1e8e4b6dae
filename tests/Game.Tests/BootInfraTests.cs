using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Melvania;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The boot's infrastructure (job 1) and the saved login (jobs 2, 12, 17): signals between
    // start-up coroutines, events handed on in the next frame, the login kept in PlayerPrefs, and
    // the start steps the screens compare against.
    [Collection("World")]
    public class BootInfraTests
    {
        sealed class Probe : MonoBehaviour { }

        static Probe FreshWorld()
        {
            Host.PrefsFolder = Path.Combine(Path.GetTempPath(), "t2-prefs-" + Guid.NewGuid().ToString("N"));
            Host.Reset();
            return new GameObject("Probe").AddComponent<Probe>();
        }

        // As S.SceneStarter.InitSingleton: add the singleton, wait for its start-up signal.
        [Fact]
        public void Boot_coroutine_waiting_for_a_singleton_wakes_when_its_start_sends_the_signal()
        {
            var probe = FreshWorld();
            int wokeAt = -1;
            probe.StartCoroutine(InitSingleton(probe.gameObject, () => wokeAt = Time.frameCount));

            Assert.Equal(-1, wokeAt);
            Host.Step(3);
            Assert.True(wokeAt > 0, "the coroutine still waits for LogInManager's signal");
        }

        static IEnumerator InitSingleton(GameObject root, Action woke)
        {
            root.AddComponent<Api.LogInManager>();
            yield return Wait.Signal<Api.LogInManager>();
            woke();
        }

        // GameManager waits on "SelectLogin" again after a failed login and on "ChangeNickName"
        // again after a relogin: an earlier send must not let such a wait through.
        [Fact]
        public void Signal_sent_before_the_wait_began_does_not_release_it()
        {
            var probe = FreshWorld();
            string signal = "t2-" + Guid.NewGuid().ToString("N");
            bool woke = false;
            Api.Process.SendSignal(signal);
            probe.StartCoroutine(WaitFor(signal, () => woke = true));

            Host.Step(3);
            Assert.False(woke);

            Api.Process.SendSignal(signal);
            Host.Step();
            Assert.True(woke);
        }

        static IEnumerator WaitFor(string signal, Action woke)
        {
            yield return Wait.Signal(signal);
            woke();
        }

        // Api.Events (queue), S.EventManager (delivery in Update) and GameManager (flip at the end
        // of the frame), added in the boot's order.
        [Fact]
        public void Event_raised_in_a_frame_reaches_its_handler_once_in_the_next_frame()
        {
            var probe = FreshWorld();
            GameWorld.EventSingletons();
            Host.Step();

            var deliveredAt = new List<int>();
            new T.GameObjectEvents(probe).Registe<E.LogoOff>(e => deliveredAt.Add(Time.frameCount)).EndRegiste();
            int raisedAt = -1;
            probe.StartCoroutine(RaiseNextFrame(() => raisedAt = Time.frameCount));

            Host.Step(5);
            Assert.True(raisedAt > 0);
            Assert.Equal(new[] { raisedAt + 1 }, deliveredAt);
            Assert.Empty(Host.Exceptions);
        }

        static IEnumerator RaiseNextFrame(Action raised)
        {
            yield return null;
            Api.Events.AddEvent(E.LogoOff.GetFromPool());
            raised();
        }

        // A later start restores the saved login (C.Disk keys); after logout it finds none and
        // SelectLogin is shown again (GameManager.UpdateLoginPanel runs while G.UserId is empty).
        [Fact]
        public void Saved_login_survives_a_restart_until_logout_deletes_it()
        {
            FreshWorld();
            global::UI.G.LoginType = Api.Game.LogInType.Guest;
            new GameObject("Singleton").AddComponent<Api.LogInManager>().SetLogInInfoAtDisk("GU_t2", "token-t2", "id-t2");
            G.UserId = G.Token = G.IdToken = string.Empty;
            global::UI.G.LoginType = Api.Game.LogInType.None;

            var login = Restart();
            Assert.Equal(("GU_t2", "token-t2", "id-t2"), (G.UserId, G.Token, G.IdToken));
            Assert.Equal(Api.Game.LogInType.Guest, global::UI.G.LoginType);

            login.DeleteLogInInfoAtDisk();
            G.UserId = "stale";
            Restart();
            Assert.Equal(string.Empty, G.UserId);
            Assert.Equal(Api.Game.LogInType.None, global::UI.G.LoginType);
        }

        static Api.LogInManager Restart()
        {
            Host.Reset();   // same PrefsFolder: PlayerPrefs are read again from the file
            var login = new GameObject("Singleton").AddComponent<Api.LogInManager>();
            login.StartCoroutine(login.Init());
            Host.Step();
            return login;
        }

        // The steps in the order S.SceneStarter and GameManager.Login set them, and the first of
        // them at which each screen's test on the step passes.
        [Fact]
        public void Boot_steps_meet_each_screen_threshold_at_the_step_that_provides_it()
        {
            var boot = new[]
            {
                StartStep.Step1_FoundationComplete, StartStep.Step2_GameSystemComplete, StartStep.Step3_LoadScene,
                StartStep.Step4_VersionChecking, StartStep.Step6_LoginGoogle, StartStep.Step7_ReadUserDataLocal,
                StartStep.TryCompleteLogin, StartStep.Step9_WaitSceneLoadComplete,
                StartStep.Step10_WaitLoadingPanelToInGame, StartStep.Step11_CompleteAll,
            };
            var seen = new List<StartStep>();
            foreach (var step in boot)
            {
                Starter.SetStartStep(step, 0.5f);
                seen.Add(Starter.GetStartStep());   // what the screens poll each frame
            }
            Func<Func<StartStep, bool>, StartStep> first = test => seen.Find(s => test(s));

            // LoadingPanel / SelectGame texts need the language (R.Lang.Reset before Step2).
            Assert.Equal(StartStep.Step2_GameSystemComplete, first(s => s >= StartStep.Step02_CdnCheck));
            Assert.Equal(StartStep.Step2_GameSystemComplete, first(s => s >= StartStep.S002_Lang));
            // ResultGame: after the version check was answered.
            Assert.Equal(StartStep.Step6_LoginGoogle, first(s => s >= StartStep.WebInit));
            // NicknameWindow / OptionWindow: after the Login packet.
            Assert.Equal(StartStep.TryCompleteLogin, first(s => (int)s >= (int)StartStep.TryCompleteLogin));
            // UIVVMgr's popups: a bad token before LoginOk quits, after it logs out.
            Assert.Equal(StartStep.Step9_WaitSceneLoadComplete, first(s => s >= Starter.K.Step.LoginOk));
            // LoadingPanel's "touch the screen", the back key, PopupWindow's "still booting" (< 10).
            Assert.Equal(StartStep.Step10_WaitLoadingPanelToInGame, first(s => s >= Starter.K.Step.Inited));
            Assert.Equal(10, (int)Starter.K.Step.Inited);
            // The pause window and SelectGame's user data: only once the loading panel was left.
            Assert.Equal(StartStep.Step11_CompleteAll, first(s => s > Starter.K.Step.Inited));
            Assert.Equal(StartStep.Step11_CompleteAll, first(s => s > StartStep.S010_UserData));
        }
    }
}
