using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TORTEVIO.UnityShare;
using TORTEVIO.UtilityCode.TypeConversion;
using TORTEVIO.UI.K;
using TORTEVIO.Message;
using TORTEVIO.UI.Controls.KK;
using TORTEVIO.UI.Action;
using TORTEVIO.UI.Animation;
using TORTEVIO.PrefServer;
using TORTEVIO.UI.Controls;


namespace TORTEVIO.SpecialPurpuse
{
	/// <summary>
	/// Adds no members; all behaviour comes from the inherited LocalRankingScroll Control.
	/// </summary>
	public class LocalRankingInfoScroll : TORTEVIO.UI.Group.SelectGame.LocalRankingScroll.Control
	{
	}
}
