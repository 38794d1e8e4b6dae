/*
 * The only member, CodeManager, is zero and also the default value.
 */
namespace TORTEVIO.IO.K
{
    public enum CurrentDiretory
    {
        CodeManager
    }
}
