/*
 * Four color values, Blue through Yellow, numbered 0 to 3 in declaration order.
 */
using UnityEngine;

public enum PenguinColor
{
    Blue,
    Green,
    Red,
    Yellow,
}
