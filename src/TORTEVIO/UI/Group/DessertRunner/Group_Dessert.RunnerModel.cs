/*
 * Lists four states, Hide through Wait at 0 to 3. The enum has no access modifier, so it is
 * internal to its assembly.
 */
namespace TORTEVIO.UI.Group.DessertRunner
{
    enum AlayMoveState
    {
        Hide, Appear, Answer, Wait
    }
}
