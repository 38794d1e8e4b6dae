/*
 * Lists Google, Apple and Guest at 0 to 2, with End at 3.
 */
namespace TORTEVIO.Server
{
    public enum CA 
    {
        Google, Apple,
        Guest,
        End
    };
}
