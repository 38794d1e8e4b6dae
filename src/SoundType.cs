/*
 * Sound categories plus BGM and combo track indexes. Each index enum uses None = -1, starts tracks
 * at 0 and sets End equal to the track count.
 */
using UnityEngine;

public enum SoundType
{
    None = 0,
    BGM = 1,
    SFX = 2,
    Combo = 3,
}


public enum BGMType
{
    None = -1,
    main = 0,
    play1 = 1,
    play2 = 2,
    play3 = 3,
    play4 = 4,
    play5 = 5,
    End = 6,
}


public enum ComboType
{
    None = -1,
    combo1 = 0,
    combo2 = 1,
    combo3 = 2,
    combo4 = 3,
    combo5 = 4,
    End = 5

}
