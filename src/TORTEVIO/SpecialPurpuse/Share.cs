namespace TORTEVIO.SpecialPurpuse
{
    /// <summary>
    ///  한곳에서만 사용하는 k는 의미의 이름이여도, k_Common에 넣어주세요.
    ///  여러곳에서 사용하는 k는 기능별로 정리해서 넣어주세요.
    /// </summary>
    public class Share
    {
        public Share()
        {
        }
    }
}
