using System.Text;
using TORTEVIO.Server;
using Xunit;

namespace Game.Tests
{
    // The wire of every packet (jobs 1-14): JSON, UTF-8, raw deflate, wrapped in T.Packet.PacketText as
    // JSON again (Server.MakeData going out, Server.SendPacket's unwrapping coming back). In the World
    // collection: GetFromPool fills the one request object that the game's own sends use too.
    [Collection("World")]
    public class PacketWrapTests
    {
        [Fact]
        public void MakeData_request_comes_back_whole_through_the_same_wrapping()
        {
            var req = P.StarGameResult.Req.GetFromPool(new[] { 3, 2, 1, 4 }, 1234, 61.5f);
            req.UserId = "GU_펭귄";
            req.Token = 77;

            string inner = GameServer.Wire.Unwrap(Encoding.UTF8.GetString(Server.MakeData(req, true)));   // Server.SendPacket's reading steps

            Assert.Equal(Encoding.UTF8.GetString(Server.MakeData(req, false)), inner);
            var back = TORTEVIO.Json.F.ToObject<P.StarGameResult.Req>(inner);
            Assert.Equal(P.Packet.StarGameResult, back.Packet);
            Assert.Equal("GU_펭귄", back.UserId);
            Assert.Equal(77, back.Token);
            Assert.Equal(TORTEVIO.Game.MiniGame.Star, back.GameType);
            Assert.Equal(new[] { 3, 2, 1, 4 }, back.ReceiveObject);
            Assert.Equal(1234, back.Score);
            Assert.Equal(61.5f, back.Time);
        }

        [Fact]
        public void ParseRes_reads_a_reply_and_answers_null_for_a_broken_one()
        {
            var res = new P.StarGameResult.Res { Result = Err.InvalidReqValue, Score = 990, NewRecord = true, GameRank = 3 };
            var req = new P.StarGameResult.Req();

            var back = (P.StarGameResult.Res)req.ParseRes(TORTEVIO.Json.F.ToJson(res));

            Assert.Equal(Err.InvalidReqValue, back.Result);
            Assert.Equal(990, back.Score);
            Assert.True(back.NewRecord);
            Assert.Equal(3, back.GameRank);
            Assert.Equal(-1, back.TotalRank);
            // A reply that is no JSON of the Res is a transport failure: SendPacket retries on null.
            Assert.Null(req.ParseRes("<html>502</html>"));
        }

        [Fact]
        public void Compress_round_trip_keeps_output_many_times_the_compressed_size()
        {
            var data = new byte[200000];
            for (int i = 0; i < data.Length; ++i) data[i] = (byte)(i % 7 == 0 ? i * 31 : 'a');

            byte[] packed = TORTEVIO.Compress.Act.Compress(data);

            Assert.True(packed.Length * 10 < data.Length);
            Assert.Equal(data, TORTEVIO.Compress.Act.Decompress(packed));
            Assert.Empty(TORTEVIO.Compress.Act.Decompress(TORTEVIO.Compress.Act.Compress(new byte[0])));
        }
    }
}
