/*
 * Names two directories: CodeManagerData is zero and WWWRoot is one.
 */
namespace TORTEVIO.IO.K
{
    public enum SpecialDirectory
    {
        CodeManagerData,
        WWWRoot,
    }
}
