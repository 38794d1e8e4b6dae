/*
 * Describes one row of the local ranking scroll list and the scroll control that hosts those rows.
 * GrowItem finds its row's child objects by name and stores each in Controls at the slot equal to
 * its GrowItemKeys value, so the enum also serves as the index table. Control gives the row and
 * key types to the scroll base, and hands row creation and row refresh back to the owning
 * ResultGame_AutoGen group.
 */
using System;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using UnityEngine;
using UnityEngine.UI;
using UUI = TORTEVIO.UI;
using Vector4 = UnityEngine.Vector4;


namespace TORTEVIO.UI.Group.ResultGame
{
	public sealed class LocalRankingScroll
	{
		public sealed class GrowItem : IScrollItem<GrowItemKeys>
		{
			public void InnerInit()
			{
				// Slot 0 is left empty because it belongs to GrowItemKeys.None. Each Find name
				// must match a child object, or GetComponent is called on null.
				Controls[1] = GameObject.transform.Find("Bg").GetComponent<ImageControl_AutoGen>();
			Controls[2] = GameObject.transform.Find("MyScore").GetComponent<ImageControl_AutoGen>();
			Controls[3] = GameObject.transform.Find("Rank").GetComponent<TextControl_AutoGen>();
			Controls[4] = GameObject.transform.Find("Score").GetComponent<TextControl_AutoGen>();
			Controls[5] = GameObject.transform.Find("RecordTime").GetComponent<TextControl_AutoGen>();
			
			}
			/// <summary>
			/// Six slots, None through RecordTime, matching GrowItemKeys.End.
			/// </summary>
			public override int KeyLength { get { return 6; } }
			public override int TextToGroupKeysIndex(string name)
			{
				// Unknown names map to 0 (None). For example, "Score" gives 4 and "Foo" gives 0.
				if(!System.Enum.IsDefined(typeof(GrowItemKeys), name))
				{
					return 0;
					
				}
				int key = (int)System.Enum.Parse(typeof(GrowItemKeys), name);
				return key;
				
			}
			
			public ImageControl_AutoGen Bg { get { return Controls[1] as ImageControl_AutoGen; }}		public ImageControl_AutoGen MyScore { get { return Controls[2] as ImageControl_AutoGen; }}		public TextControl_AutoGen Rank { get { return Controls[3] as TextControl_AutoGen; }}		public TextControl_AutoGen Score { get { return Controls[4] as TextControl_AutoGen; }}		public TextControl_AutoGen RecordTime { get { return Controls[5] as TextControl_AutoGen; }}	
			
		}
		
		public class Control : ScrollControl
		{
			public Control()
			{
				
			}
			public GrowItem this[int index] { get { return GrowItems[index] as GrowItem; }}
			
			public override Type GrowItemType()
			{
				return typeof(GrowItem);
			}
			public override Type GrowItemKeysType()
			{
    			return typeof(GrowItemKeys);
			}
			
			public override string[] GrowItemKeysText {
				get { 
					// Built lazily and rebuilt whenever its length no longer equals End. It holds
					// the enum names in index order: "None", "Bg", and so on up to "RecordTime".
					if (_growItemKeysText == null || _growItemKeysText.Length != (int)GrowItemKeys.End)
					{
						_growItemKeysText = new string[(int)GrowItemKeys.End];
						for(int i = 0; i < _growItemKeysText.Length; i++)
						{
							_growItemKeysText[i] = ((GrowItemKeys)i).ToString();
						}
					}

					return _growItemKeysText;
				}
			}
			private string[] _growItemKeysText = null;
			
			protected override void CreateScrollGrowItem()
			{
				// Both overrides need UIGroup to be a ResultGame_AutoGen; for any other group type
				// the cast leaves group null.
				ResultGame_AutoGen group = UIGroup as ResultGame_AutoGen;
				group.CreateLocalRankingScrollGrowItem();

			}

			protected override void OnUpdateScroll(IScrollItem scrollGrowItem, int listIndex, bool isShowAtScreen)
			{
				ResultGame_AutoGen group = UIGroup as ResultGame_AutoGen;
				group.OnUpdateLocalRankingScroll((GrowItem)scrollGrowItem, listIndex, isShowAtScreen);
			}
			
		}

		/// <summary>
		/// Values are Controls slot indices; End is the slot count and not a real control.
		/// </summary>
		public enum GrowItemKeys
		{
			None,
			Bg,
			MyScore,
			Rank,
			Score,
			RecordTime,
			End,
		}
		
	}
	
}
