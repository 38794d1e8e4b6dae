using UnityEngine;

public enum SFXType
{
    /// <summary>
    /// touch to bingo are 0 to 24, so End, 25, is the count.
    /// </summary>
    None = -1,
    touch = 0,
    disable,
    achieve,
    hit,
    fail,
    sell,
    star1,
    star2,
    result,
    run,
    hurry,
    start,
    clear,
    over,
    g1angry,
    g1smile,
    g2angry,
    g2punch,
    g2happy,
    g2appear,
    g3eat,
    g4boomb,
    g2ooh,
    adjust_click,
    bingo,
    End
}
