/*
 * Two directions, with Left as 0 and Right as 1.
 */
using UnityEngine;

public enum PenguinObjectDir
{
    Left,
    Right,
}
