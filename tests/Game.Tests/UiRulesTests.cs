using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;
using UnityEngine;
using Xunit;
using GroupK = TORTEVIO.UI.K.Group;
using State = TORTEVIO.UI.Group.K.State;

namespace Game.Tests
{
    // The UI manager's rules that every screen rests on (jobs 1-15): groups shown and closed in
    // their state order, controls collected by name, group calls reaching the manager, local ranking.
    [Collection("World")]
    public class UiRulesTests
    {
        // Scene_UI as the start builds it: the manager, and each group with its Canvas, its single
        // child Root and, under Root, one object per GroupKeys member holding its control.
        static UIVVMgr LoadUiScene(Action build)
        {
            GameWorld.Fresh();
            UIVVMgr mgr = null;
            Host.RegisterScene("Scene_UI", () =>
            {
                mgr = new GameObject("UIVVMgr").AddComponent<UIVVMgr>();
                new GameObject("SingletonGameObject").AddComponent<Api.Events>();
                build();
            });
            Host.LoadFirstScene("Scene_UI");
            Host.Step();
            return mgr;
        }

        static TG AddGroup<TG>(string name, TORTEVIO.UI.K.GroupShowStrategy show, params (string key, Type control)[] controls)
            where TG : TORTEVIO.UI.Group.IUIGroup
        {
            var go = new GameObject(name, typeof(RectTransform));
            var group = go.AddComponent<TG>();
            group.LocalSpriteAtlas = new UnityEngine.Sprite[0];
            group.Property = new TORTEVIO.RData.T.UIGroupProperty();
            group.Property.SetGroupShowStrategy(show);
            group.Property.SetGroupUnshowStrategy(TORTEVIO.UI.K.GroupUnshowStrategy.UnshowAutomatic);
            group.Property.SetSortingOrder(12);
            var root = new GameObject("Root", typeof(RectTransform));
            root.transform.SetParent(go.transform);
            root.AddComponent<PanelControl_AutoGen>();
            foreach (var (key, control) in controls)
            {
                var child = new GameObject(key, typeof(RectTransform));
                child.transform.SetParent(root.transform);
                child.AddComponent(control);
            }
            return group;
        }

        // IUIVVMgr.VV_Update: Init -> PreShow -> Show (after the PreShow animation held three
        // checks), and on UnShowGroup ReadyToUnshow -> Unshowing -> Unshow -> Destory -> dropped.
        // A close asked before PreShow is ignored. SkipPrevisible goes on screen at Show,
        // ShowAtPrevisibleState already at PreShow.
        [Theory]
        [InlineData(TORTEVIO.UI.K.GroupShowStrategy.SkipPrevisible, false)]
        [InlineData(TORTEVIO.UI.K.GroupShowStrategy.ShowAtPrevisibleState, true)]
        public void Group_goes_through_the_show_and_unshow_states_in_order(TORTEVIO.UI.K.GroupShowStrategy strategy, bool onScreenAtPreShow)
        {
            TORTEVIO.UI.Group.Shadow.Shadow shadow = null;
            var mgr = LoadUiScene(() => shadow = AddGroup<TORTEVIO.UI.Group.Shadow.Shadow>("Shadow", strategy));
            Assert.False(shadow.gameObject.activeSelf);     // all controls in: hidden until shown

            mgr.ShowGroup(GroupK.Shadow);
            mgr.UnShowGroup(GroupK.Shadow);
            var seen = new List<State> { shadow.State };
            Assert.True(shadow.gameObject.activeSelf);
            for (int i = 0; i < 10 && shadow.State != State.Show; ++i)
            {
                Host.Step();
                if (seen.Last() != shadow.State) seen.Add(shadow.State);
                if (shadow.State == State.PreShow) Assert.Equal(onScreenAtPreShow, shadow.IsDisplayGameScreen());
            }
            Assert.Equal(new[] { State.Init, State.PreShow, State.Show }, seen);
            Assert.True(shadow.IsDisplayGameScreen());
            Assert.Equal(12, shadow.Canvas.sortingOrder);

            mgr.UnShowGroup(GroupK.Shadow);
            seen.Clear();
            for (int i = 0; i < 10 && mgr._showGroupsInfo.Count > 0; ++i)
            {
                seen.Add(shadow.State);
                Host.Step();
            }
            Assert.Equal(new[] { State.ReadyToUnshow, State.Unshowing, State.Unshow, State.Destory }, seen);
            Assert.Empty(mgr._showGroupsInfo);
            Assert.False(shadow.gameObject.activeSelf);
            Assert.False(shadow.IsDisplayGameScreen());
            Assert.Equal(-1, shadow.Canvas.sortingOrder);
        }

        // Controls register with the group under Root by object name (IControl.MyIndexAtKeys ->
        // GroupKeys); the group's named properties read those slots.
        [Fact]
        public void Group_collects_its_controls_by_their_object_names()
        {
            TORTEVIO.UI.Group.LogoPanel.LogoPanel logo = null;
            LoadUiScene(() => logo = AddGroup<TORTEVIO.UI.Group.LogoPanel.LogoPanel>("LogoPanel",
                TORTEVIO.UI.K.GroupShowStrategy.SkipPrevisible,
                ("Logo", typeof(ImageControl_AutoGen)), ("Background", typeof(ImageControl_AutoGen))));

            Assert.Equal("Root", logo.Root.name);
            Assert.Equal("Background", logo.Background.name);
            Assert.Equal("Logo", logo.Logo.name);
            Assert.False(logo.gameObject.activeSelf);
        }

        // Every group answers the kind, index and key count its generated enums give: CloseGroupRequest
        // compares GroupKind with K.Group, the manager keeps groups by GroupIndex, Controls has
        // GroupKeyLength slots for the GroupKeys up to End.
        [Fact]
        public void Every_group_class_answers_its_generated_kind_index_and_key_count()
        {
            GameWorld.Fresh();
            var holder = new GameObject("holder");
            holder.SetActive(false);
            foreach (GroupK kind in System.Enum.GetValues(typeof(GroupK)))
            {
                string n = kind.ToString();
                var type = typeof(UIVVMgr).Assembly.GetType("TORTEVIO.UI.Group." + n + "." + n);
                var keys = typeof(UIVVMgr).Assembly.GetType("TORTEVIO.UI.Group." + n + ".GroupKeys");
                Assert.True(type != null && keys != null, n);
                var go = new GameObject(n);
                go.transform.SetParent(holder.transform);
                var group = (TORTEVIO.UI.Group.IUIGroup)go.AddComponent(type);

                Assert.True((int)kind == group.GroupKind(), n);
                Assert.Equal(kind, TORTEVIO.UI.Enum.Group.GetByIndex(group.GroupIndex()));
                Assert.True((int)System.Enum.Parse(keys, "End") == group.GroupKeyLength(), n);
            }
        }

        // A group's CallToMgr call is read by UIVVMgr in the next frame, with its arguments in
        // order, and only once: GetRanking(type, view) shows the cached list of that type and view.
        [Fact]
        public void Group_call_reaches_the_manager_next_frame_with_its_arguments_once()
        {
            LoadUiScene(() => { });
            var catchUser = new List<T.Data.OnlineRanking>();
            var swapped = new List<T.Data.OnlineRanking>();
            Melvania.Game.F.SetRankingList(TORTEVIO.Ranking.RankingType.Catch, TORTEVIO.Ranking.RankingViewType.User, catchUser);
            Melvania.Game.F.SetRankingList(TORTEVIO.Ranking.RankingType.Mine, TORTEVIO.Ranking.RankingViewType.User, swapped);
            global::UI.G.RankingList = null;

            TORTEVIO.UI.Group.RankingPage.CallToMgr.GetRanking((int)TORTEVIO.Ranking.RankingType.Catch, (int)TORTEVIO.Ranking.RankingViewType.User);
            Assert.Null(global::UI.G.RankingList);
            Host.Step();
            Assert.Same(catchUser, global::UI.G.RankingList);

            global::UI.G.RankingList = null;
            Host.Step(2);
            Assert.Null(global::UI.G.RankingList);
        }

        // ShiningStar's result, as the group sends it: UIVVMgr sends StarGameResult and, on the
        // server's Success, adds the server's score to the saved local ranking, sorts it and keeps 30;
        // LocalRank is the new score's place, 0 when it fell off.
        [Theory]
        [InlineData(855, 16)]
        [InlineData(5, 0)]
        public void Star_result_keeps_the_local_top_30_and_ranks_the_new_score(int score, int rank)
        {
            Host.PrefsFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t1-prefs-" + Guid.NewGuid().ToString("N"));
            LoadUiScene(() =>
            {
                new GameObject("UserData").AddComponent<UserData>();
                foreach (var game in new[] { "DessertRunner", "GemStoneCatch", "GemStoneMine", "ShiningStar", "PenguinHouse" })
                {
                    var go = new GameObject(game, typeof(RectTransform));
                    go.SetActive(false);
                    go.AddComponent(typeof(UIVVMgr).Assembly.GetType("TORTEVIO.UI.Group." + game + "." + game));
                }
            });
            UserData.Instance.LocalStarValue.Ranks = Enumerable.Range(0, 30)
                .Select(i => (T.Data.LocalRanking)new T.Data.LocalStar { Score = 1000 - 10 * i, RecordTime = DateTime.UtcNow.AddDays(-1) }).ToList();
            G.Game.LocalRank = -5;

            using (var server = PlayRunner.ServerAnswering(new P.StarGameResult.Res { Score = score, GameRank = 4, TotalRank = 9 }))
            {
                global::C.BSServer.Url = GameServer.Program.BaseUrl(server);
                TORTEVIO.UI.Group.ShiningStar.CallToMgr.SendShiningStarResult(3, 2, 1, 4, score, 60f);
                for (int i = 0; i < 600 && G.Game.LocalRank == -5; ++i)
                    Host.Step();
            }
            if (System.IO.Directory.Exists(Host.PrefsFolder)) System.IO.Directory.Delete(Host.PrefsFolder, true);

            var ranks = UserData.Instance.LocalStarValue.Ranks;
            Assert.Equal(rank, G.Game.LocalRank);
            Assert.Equal(30, ranks.Count);
            Assert.Equal(ranks.Select(r => r.Score).OrderByDescending(x => x), ranks.Select(r => r.Score));
            Assert.Equal(rank == 0 ? 710 : 720, ranks[29].Score);
            if (rank > 0) Assert.Equal(score, ranks[rank - 1].Score);
            Assert.Equal(4, G.Game.GameRank);
        }

        // ResultGame's local top 30: higher score first, an equal score set earlier first.
        [Fact]
        public void Local_ranking_sorts_by_score_then_earlier_record()
        {
            var t0 = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var list = new List<T.Data.LocalRanking>
            {
                new T.Data.LocalStar { Score = 100, RecordTime = t0.AddMinutes(2) },
                new T.Data.LocalStar { Score = 300, RecordTime = t0.AddMinutes(3) },
                new T.Data.LocalStar { Score = 100, RecordTime = t0.AddMinutes(1) },
                new T.Data.LocalStar { Score = 200, RecordTime = t0 },
            };

            list.Sort(new LocalRankingComparer());

            Assert.Equal(new[] { 300, 200, 100, 100 }, list.Select(r => r.Score));
            Assert.Equal(t0.AddMinutes(1), list[2].RecordTime);
        }
    }
}
