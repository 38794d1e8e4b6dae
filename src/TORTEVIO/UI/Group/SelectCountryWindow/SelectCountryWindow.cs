/*
 * Country selection window with one toggle per country flag, grouped so that only one is on at a
 * time, plus a confirm button. When shown, it selects the player's saved country and then tracks
 * the chosen country as toggles change. On confirm it uses CallToMgr to report either that the
 * choice equals the saved country or the new country number. Localized title and button text are
 * applied once the start step reaches 2.
 */
using System;
using TORTEVIO.UI;
using TORTEVIO.UI.K;
using UnityEngine;
using UUI = TORTEVIO.UI;
using TORTEVIO.UI.Group;
using Vector4 = UnityEngine.Vector4;

namespace TORTEVIO.UI.Group.SelectCountryWindow
{
	public class CallToMgrInner
	{
		/// <summary>
		/// Argument holders, one field each, for the EqualCountry and SelectButtonClick calls.
		/// </summary>
		public struct EqualCountry
        {
            public bool Bool1;
        }
        
        public struct SelectButtonClick
        {
            public int Int1;
        }
	}
}

namespace TORTEVIO.UI.Group.SelectCountryWindow
{
	public sealed class SelectCountryWindow : SelectCountryWindow_AutoGen
	{
		private const string FlagFormat = "Flag{0}";

		TORTEVIO.UI.Controls.ToggleControl_AutoGen[] _toggles;
		TORTEVIO.Option.Country _country;
		Melvania.StartStep _startStep;
		bool _isInit;
		bool _sound;

		public SelectCountryWindow() 
		{
		}

		protected override void VVUI_AfterAllControlInit()
		{
			int startIndex = 1;
			int countryLength = 61;

			_toggles = new TORTEVIO.UI.Controls.ToggleControl_AutoGen[countryLength];
			// Toggle i reads Controls[Flag1 + i - 1], so toggle 1 is Flag1 and toggle 60 is
			// Flag60; slot 0 stays null.
			int flagStart = (int)GroupKeys.Flag1 - startIndex;

			for (int i = startIndex; i < countryLength; i++)
			{
				_toggles[i] = Controls[(int)(flagStart + i)] as TORTEVIO.UI.Controls.ToggleControl_AutoGen;
				if (_toggles[i] != null)
				{
					_toggles[i].SetIsOn(false);
					_toggles[i].SetGraphicSprite(LocalSprite.Select);
					_toggles[i].SetBackgroundSprite(GetFlagIcon((Option.Country)i));

					_toggles[i].Toggle.group = FlagGroup.ToggleGroup;
				}
			}
		}

		protected override void VVUI_OnDisplay(OnDisplay onDisplay)
		{
			if (onDisplay == OnDisplay.PreVisible)
			{
				if (_startStep != Melvania.Starter.GetStartStep())
				{
					_startStep = Melvania.Starter.GetStartStep();
					StartStepChanged();
				}

				_country = UserData.Instance.PlayerDataValue.Country;
				// Cleared so that the first toggle-on after showing plays no click. That change
				// sets it to true, and later changes play the sound.
				_sound = false;
				// Country 0 means none is saved, and toggle 60 is selected as the default.
				if ((int)_country == 0)
				{
					_toggles[60].SetIsOn(true);
				}
				else
				{
					_toggles[(int)_country].SetIsOn(true);
				}
			}
		}

		protected override void VVUI_OnControl(GroupKeys kind, OnControl onControl)
		{
			if (onControl == OnControl.ToggleChange)
			{
				if (kind >= GroupKeys.Flag1 && kind <= GroupKeys.Flag60)
				{
					var flag = Controls[(int)kind] as TORTEVIO.UI.Controls.ToggleControl_AutoGen;
					if (flag != null)
					{
						if(flag.GetIsOn())
						{
							// Flag1 becomes country 1 and Flag60 becomes country 60.
							var countryIndex = kind - GroupKeys.Flag1;
							_country = (Option.Country)(countryIndex + 1);
							
							if(_sound)
							{
								Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
							}
							else
							{
								_sound = true;
							}
						}
					}
				}
			}
			else if(onControl == OnControl.ClickButton)
			{
				// Confirm does nothing while no country has been chosen.
				if (kind == GroupKeys.Button && (int)_country != 0)
				{
					if (UserData.Instance.PlayerDataValue.Country == _country)
					{
						CallToMgr.EqualCountry(true);
					}
					else
					{
						CallToMgr.SelectButtonClick((int)_country);
					}
				}
                
			}
		}

		protected override void VVUI_OnUpdate()
		{
			if (_startStep != Melvania.Starter.GetStartStep())
			{
				_startStep = Melvania.Starter.GetStartStep();
				StartStepChanged();
			}
		}

		private void StartStepChanged()
		{
			// Runs once, when the step first reaches 2 or more. VVUI_OnUpdate and VVUI_OnDisplay
			// both call it whenever the step changes.
			if (!_isInit && (int)_startStep >= 2)
			{
                _isInit = true;
                
                
                Title.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectCountryWindow.국기선택_타이틀));   
                BtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectCountryWindow.확인_버튼));   
            }
		}

		private UnityEngine.Sprite GetFlagIcon(Option.Country country)
		{
			// Formatting the enum gives its member name, so the key is "Flag" plus that name.
			// Enum.Parse throws if Info has no matching member.
			var key = string.Format(FlagFormat, country);
			var info = (InnerLocalSprite.Info)System.Enum.Parse(typeof(InnerLocalSprite.Info), key);
			return LocalSpriteAtlas[(int)info];
		}
	}
	
}
