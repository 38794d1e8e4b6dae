using UnityEngine;

namespace TORTEVIO.SpecialPurpuse
{
    /// <summary>
    /// Has no members; its name matches the TORTEVIO.UnityShare namespace of the behaviour classes.
    /// </summary>
    public class UnityShare
    {

    }
}
