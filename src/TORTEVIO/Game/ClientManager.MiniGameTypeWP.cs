/*
 * Lists five mini-games between None and End; Star is 4 and House is 5.
 */
namespace TORTEVIO.Game
{
    public enum MiniGame
    {
        None,
        Mine,
        Catch,
        Runner,
        
        Star,
        House,
        End
    }
}
