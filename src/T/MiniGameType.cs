/*
 * Lists four mini-game kinds, with None first at zero.
 */
namespace T {
    public enum MiniGameType
    {
        None,
        GemstoneMine,
        GemstoneCatch,
        DessertRunner,
        ShiningStar,
    }
}
