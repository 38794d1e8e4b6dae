/*
 * Two drop-object states, with Hide as 0 and Drop as 1.
 */
using UnityEngine;

public enum DropObjectState
{
    Hide,
    Drop,
}
