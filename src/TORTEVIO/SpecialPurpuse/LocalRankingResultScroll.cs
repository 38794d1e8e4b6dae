/*
 * Declares a subclass of the result screen's local ranking scroll control that adds no members of
 * its own.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO;
using TORTEVIO.UI;


namespace TORTEVIO.SpecialPurpuse
{
    public class LocalRankingResultScroll : TORTEVIO.UI.Group.ResultGame.LocalRankingScroll.Control
    {
    }
}
