/*
 * Declares an empty class TORTEVIO.Act.T.Empty with no members.
 */
namespace TORTEVIO.Act.T
{
    public class Empty
    {
    }
}
