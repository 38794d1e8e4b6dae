using Melvania;
using TORTEVIO.Server;
using Xunit;

namespace Game.Tests
{
    // The nickname rule that NicknameWindow checks before it sends ChangeNickName (job 2).
    public class NickNameRuleTests
    {
        [Theory]
        [InlineData("penguin", Err.Success)]
        [InlineData("", Err.TooShortNickName)]
        [InlineData("abcdefghijklm", Err.TooLongNickName)]      // 13 ASCII letters weigh 26 > 24
        [InlineData("펭귄펭귄펭귄펭귄펭", Err.TooLongNickName)] // 9 Hangul weigh 27
        [InlineData("GMpenguin", Err.InvalidNickName)]
        [InlineData("pen@guin", Err.InvalidNickName)]
        public void CheckNickName_applies_prefix_symbol_and_weighted_length_rules(string name, Err expected)
        {
            Assert.Equal(expected, Ask.Common.CheckNickName(name));
        }
    }
}
