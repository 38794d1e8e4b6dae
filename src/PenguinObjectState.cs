/*
 * Three object states, Hide, Allow and Select, numbered 0 to 2.
 */
using UnityEngine;

public enum PenguinObjectState
{
    Hide,
    Allow,
    Select,
}
