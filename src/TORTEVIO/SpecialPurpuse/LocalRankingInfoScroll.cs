/*
 * Makes the select-game local ranking scroll control available in this namespace as an empty
 * subclass that adds nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TORTEVIO.UnityShare;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Controls;


namespace TORTEVIO.SpecialPurpuse
{
	public class LocalRankingInfoScroll : TORTEVIO.UI.Group.SelectGame.LocalRankingScroll.Control
	{
	}
}
