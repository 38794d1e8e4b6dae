using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using TORTEVIO.Share.K;
using UnityEngine;
using Xunit;
using MathAct = TORTEVIO.Math.Act;
using TORTEVIO.Math;

namespace Game.Tests
{
    // TORTEVIO core rules that the UI, the packets and the generator rest on.
    [Collection("World")]
    public class CoreRulesTests
    {
        // Generated enums hold Hash.Act.Compute32(0, name); groups, controls and animations are found
        // and compared by these numbers (IUIGroup.GroupKind, CloseGroupRequest, the show strategies).
        [Theory]
        [InlineData(typeof(TORTEVIO.UI.K.Group))]
        [InlineData(typeof(TORTEVIO.UI.K.ControlType))]
        [InlineData(typeof(TORTEVIO.UI.K.Animation))]
        [InlineData(typeof(TORTEVIO.UI.K.OnControl))]
        [InlineData(typeof(TORTEVIO.UI.K.GroupBasicAnimation))]
        [InlineData(typeof(TORTEVIO.UI.K.GroupShowStrategy))]
        [InlineData(typeof(TORTEVIO.UI.K.GroupUnshowStrategy))]
        public void Generated_enum_values_are_the_hash_of_their_names(Type enumType)
        {
            foreach (string name in System.Enum.GetNames(enumType).Where(n => n != "None"))
                Assert.True((int)System.Enum.Parse(enumType, name) == TORTEVIO.Hash.Act.Compute32(0, name), enumType.Name + "." + name);
            Assert.Equal(1160102464, TORTEVIO.Hash.Act.Compute32(0, "LogoPanel"));
        }

        // A stored hash is trusted unless the CheckHashValid dev option is on; then it is recomputed.
        [Fact]
        public void Compute32_keeps_a_given_hash_unless_CheckHashValid_is_set()
        {
            var config = TORTEVIO.Share.G.Configures;
            try
            {
                Assert.Equal(5, TORTEVIO.Hash.Act.Compute32(5, "LogoPanel"));
                config.AddDevOptionsFlag(DevOptions.CheckHashValid);
                Assert.Equal(1160102464, TORTEVIO.Hash.Act.Compute32(5, "LogoPanel"));
            }
            finally
            {
                config.RemoveDevOptionsFlag(DevOptions.CheckHashValid);
            }
        }

        // The top bit: a shift done in 32 bits, or one place off, misses it.
        [Fact]
        public void Flag_helpers_agree_on_the_bit_of_a_position()
        {
            int position = 63;
            ulong set = MathAct.AddFlag(0UL, position);

            Assert.Equal(1UL << position, set);
            Assert.Equal(set, 0UL.AddFlag(position));
            Assert.True(MathAct.IsFlagTrue(set, position));
            Assert.False(MathAct.IsFlagTrue(set, (position + 1) % 64));
            Assert.Equal(0UL, MathAct.RemoveFlag(set, position));
        }

        // The generator emits kinds and types in the order Sort leaves them: by name, nested objects too.
        [Fact]
        public void Json_Sort_orders_properties_by_name_at_every_level()
        {
            var obj = TORTEVIO.Json.F.Parse("{\"b\":1,\"a\":{\"d\":[2,1],\"c\":2}}");

            TORTEVIO.Json.F.Sort(obj);

            Assert.Equal(new[] { "a", "b" }, TORTEVIO.Json.F.GetKeys(obj));
            Assert.Equal(new[] { "c", "d" }, TORTEVIO.Json.F.GetKeys((JObject)obj["a"]));
            var arr = (JArray)obj["a"]["d"];
            TORTEVIO.Json.F.Sort(arr);
            Assert.Equal(new[] { 1, 2 }, arr.Select(t => (int)t));
        }

        // ActVVMgr: an event queued now goes to listeners registered with RegisteEvent once, after
        // the frame's end swaps the buffers (FrameEnder -> IncreaseFrame), and never in the frame
        // that is running.
        [Fact]
        public void Event_added_through_Act_F_reaches_a_RegisteEvent_handler_once_a_frame_later()
        {
            GameWorld.Fresh();
            TORTEVIO.Act.ActVVMgr.MgrStaticInit(null);      // as GameStarter.Awake
            var listener = new GameObject("Listener").AddComponent<RequestListener>();
            listener.OnRegisteLister();
            Host.Step();

            TORTEVIO.Event.F.UI.SimpleRequest(7, null);
            Host.Step();
            Assert.Empty(listener.Requests);
            Host.Step();
            Assert.Equal(new[] { 7 }, listener.Requests);
            Host.Step();
            Assert.Equal(new[] { 7 }, listener.Requests);
        }

        public sealed class RequestListener : TORTEVIO.UnityShare.IVVBehaviour
        {
            public readonly List<int> Requests = new List<int>();

            protected override void VV_OnEventRegiste()
            {
                RegisteEvent<TORTEVIO.Event.T.UI.SimpleRequest>(e => Requests.Add(e.Request));
            }
        }
    }
}
