/*
 * Enums for UI display lifecycle stages, optional text effect components and resource loading
 * progress; None is zero, the default of unset fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.K
{
    public enum OnDisplay
    {
        None =0,
        /// <summary>
        /// Values don't follow stage order, so compare members for equality, never with greater or
        /// less.
        /// </summary>
        PreVisible = -286509064,
        Visible = 212957847,
        PreInvisible = 1434597549,
        Invisible = 890672428,
        Init = 666145143,
    }
    public enum OptionalControlComponent
    {
        None = 0,
        Outline = 1049633047,
        Shadow = 62902519,
    }
    public enum ResourceLoad
    {
        None = 0,
        Loading = 797615613,
        Complete = -1871402146,
    }

}
