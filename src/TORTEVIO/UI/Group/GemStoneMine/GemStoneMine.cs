/*
 * Runs a memory-matching mini-game on 42 covered boxes. ReadyToPlay deals each of the 21 values in
 * _gemArray into exactly two boxes and covers them all. GameStart sets _start, after which
 * VVUI_OnUpdate drains a 100-second timer and box clicks go through Touched. Value 0 boxes are
 * traps that cost 8 seconds. Each other matched pair scores 5000, and the 20th pair ends the round
 * as cleared. Running out of time, or pausing more than three times, ends play, and SendResult
 * hands the round's counters to CallToMgr.
 */
using UnityEngine;
using System.Collections.Generic;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.Controls;
using Melvania.Game;
using TORTEVIO.R.K;
using Item = TORTEVIO.R.K.Item;
using BF = Melvania.Game.F;

namespace TORTEVIO.UI.Group.GemStoneMine
{
    public sealed class GemStoneMine : GemStoneMine_AutoGen
    {
		/// <summary>
		/// BounceDuration is the length of one Nazar bounce cycle in seconds; it is passed to
		/// BF.Bounce together with BounceDelta.
		/// </summary>
		const float BounceDuration = 2.0f;
		const float BounceDelta = 25.0f;
		/// <summary>
		/// Seconds that a Collect or FindNazar face stays up before NazarAnimation returns it to
		/// Normal.
		/// </summary>
		const float AnimationDelay = 1.0f;

		bool _playHurry;
		bool _playWarning;
		bool _warningIncrease;
		bool _start;

		bool _equal;

		/// <summary>
		/// Number of boxes revealed in the current matching attempt, from 0 to 3; it only sits at 3
		/// between a third tap and the next CheckTouched.
		/// </summary>
		int _touched;

		/// <summary>
		/// _preScore is the next ranking score to pass, or int.MaxValue when none is left.
		/// _preIndex is that entry's position in the local ranks, and int.MaxValue means the first
		/// full scan has not run yet.
		/// </summary>
		int _preScore;
		int _preIndex;

		int _score;
		int _collectCount;
		int _nazarCount;

		/// <summary>
		/// Box indices of the revealed picks, with -1 meaning empty; after a mismatch, first and
		/// second stay shown until the next tap.
		/// </summary>
		int _firstTouchIndex;
		int _secondTouchIndex;
		int _thirdTouchIndex;

		/// <summary>
		/// Value dealt into each of the 42 boxes; _statecount counts how often each _gemArray entry
		/// has been dealt this round.
		/// </summary>
		int[] _gemNumbers;

		int[] _statecount;

		float _bounceTime;
		float _animationTime;
		float _warningTime;
		float _timerTime;
		float _playTime;
		float _previewTime;

		/// <summary>
		/// Values that can be dealt: 0 is the trap, and any other value is cast to Item to pick its
		/// icon. Each of these 21 values is dealt exactly twice, which fills all 42 boxes.
		/// </summary>
		static readonly int[] _gemArray =
		{
			0,
			1,
			2,
			3,
			4,
			6,
			7,
			10,
			11,
			12,
			13,
			15,
			16,
			18,
			19,
			20,
			21,
			22,
			24,
			25,
			27,
		};

		/// <summary>
		/// Values still available to deal; a value leaves the list once it has been dealt twice.
		/// </summary>
		List<int> _list;

		NazarMoveState _nazarState;

		ImageControl_AutoGen[] _gemStones;

		ImageControl_AutoGen[] _frames;

		InnerLocalSprite LS { get { return LocalSprite; } }

		/// <summary>
		/// Controls 48..89 are the box images and 90..131 their frames, so box index t, taken from
		/// Box01 + t, addresses both arrays.
		/// </summary>
		protected override void VVUI_AfterAllControlInit()
		{
			TimeBar.SliderMaxValue = 100.0f;

			int count = 42;
			this._gemStones = new ImageControl_AutoGen[count];

			for (int i = 0; i < count; i++)
			{
				int index = 48 + i;
				this._gemStones[i] = Controls[index] as ImageControl_AutoGen;
			}

			count = 42;
			this._frames = new ImageControl_AutoGen[count];

			for (int i = 0; i < count; i++)
			{
				int index = 90 + i;
				this._frames[i] = Controls[index] as ImageControl_AutoGen;
			}
			this._gemNumbers = new int[42];
			this._statecount = new int[_gemArray.Length];
		}

		protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
		{
			// PreVisible deals a new board, while Invisible clears _start so updates and taps
			// stop.
			if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
			{
				this.ReadyToPlay();
			}
			else if (onDisplay == TORTEVIO.UI.K.OnDisplay.Invisible)
			{
				this._start = false;
			}
		}

		protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
		{
			if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
			{
				if (kind == GroupKeys.Pause)
				{
					if(this._start == true)
					{
                        // Each press during play counts toward the limit; the press that takes
                        // G.PauseCount above 3 leaves the game instead of pausing.
                        G.PauseCount++;
                        if (G.PauseCount > 3)
                        {
							CallToMgr.LeaveGame(0);
                            return;
                        }					

						CallToMgr.PauseGemStoneMineButtonClick(true);
					}
				}
				else if (kind >= GroupKeys.Box01 && kind <= GroupKeys.Box42)
				{
					// The box keys are contiguous, so Box01..Box42 map to 0..41.
					int t = kind - GroupKeys.Box01;
					this.Touched(t); 
				}
			}
		}

		void OnApplicationPause(bool pause)
		{       
			// Unity sends this on pause and resume; only a pause during play adds to the count
			// shared with the pause button.
			if (this._start == false || pause == false)
			{
				return;
			}
            G.PauseCount++;
        }

		protected override void VVUI_OnUpdate()
		{
			if (this.State == TORTEVIO.UI.Group.K.State.Show && this._start == true) 
			{
				// App pauses never reach the button's check, so the limit is also enforced here,
				// once the count exceeds 3 while the timer is paused.
				if(G.PauseCount > 3 && Melvania.Timer.GetState() == Melvania.Timer.State.Pause)
				{
					CallToMgr.LeaveGame(0);
                    return;
				}

				float deltaTime = Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);
				if (this._timerTime > 0.0f)
				{
					this._timerTime -= deltaTime;
					this.SetTimer(this._timerTime);
				}
				else
				{
					// Time ran out. EndGame clears _start, so the check below skips this frame's
					// animation and touch handling, as it also does after a tap cleared the board.
					this.EndGame(false);
				}

                if (this._start == false)
                {
                    return;
                }
                
                this._playTime += deltaTime;
                this.NazarAnimation(deltaTime);
                this.PlayWarning();
                this.CheckTouched(deltaTime);
            }
		}

		/// <summary>
		/// Settles an attempt one update after a tap. A matched pair hides both frames and resets
		/// _touched to 0, and its boxes keep their icons, so Touched ignores them later. After a
		/// third tap with no match the window slides: second becomes first, third becomes second,
		/// and _touched drops back to 2.
		/// </summary>
		void CheckTouched(float time)
		{
			// Updates with zero elapsed time leave the attempt unresolved.
			if (time <= 0.0f)
			{
				return;
			}

			if (this._touched >= 2)
			{
				if (this._equal == true)
				{
					if (this._touched == 2)
					{
						this._frames[this._firstTouchIndex].SpriteEnabled = false;
						this._frames[this._secondTouchIndex].SpriteEnabled = false;
						this._firstTouchIndex = -1;
						this._secondTouchIndex = -1;
					}
					else if (this._touched == 3)
					{
						this._frames[this._thirdTouchIndex].SpriteEnabled = false;
						this._frames[this._secondTouchIndex].SpriteEnabled = false;
						this._thirdTouchIndex = -1;
						this._secondTouchIndex = -1;
					}
					this._touched = 0;
				}
				else
				{
					if (this._touched == 3)
					{
						this._touched = 2;
						this._firstTouchIndex = this._secondTouchIndex;
						this._secondTouchIndex = this._thirdTouchIndex;
						this._thirdTouchIndex = -1;
					}
				}
			}
		}

		void NazarAnimation(float time)
		{
			// On reaching BounceDuration the overshoot is kept by subtraction, and that frame does
			// not move the image.
			if(this._bounceTime < BounceDuration)
			{
				this._bounceTime += time;
				Vector2 stat = new Vector2(0.0f, BF.Bounce(this._bounceTime, BounceDuration, BounceDelta));
				this.Nazar.RectTransform.anchoredPosition = stat;
			}
			else
			{
				this._bounceTime -= BounceDuration;
			}

			if (this._nazarState == NazarMoveState.Normal)
			{
				return;
			}

			this._animationTime += time;
			if(this._animationTime > AnimationDelay)
			{
				this._animationTime = 0.0f;
				this.SetNazarState(NazarMoveState.Normal);
			}
		}

		/// <summary>
		/// Starts a new fade leg from t = 0. Switching to increasing sets the overlay transparent
		/// and clears _playWarning, so one trap hit yields a single fade-in/fade-out flash.
		/// </summary>
		void SetWarningIncrease(bool b)
		{
			this._warningIncrease = b;
			this._warningTime = 0.0f;
			if(b == true)
			{
				this.Warning.SetColor(global::C.Ui.Alpha0);
				_playWarning = false;
			}
			else
			{
				this.Warning.SetColor(global::C.Ui.AlphaPer5);
			}
		}

		void PlayWarning()
		{
			if (this._playWarning == false)
			{
				return;
			}

			if (this._warningIncrease == true)
			{
				if (this.Warning.GetColor().a < global::C.Ui.AlphaPer5.a)
				{
					this.Warning.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.AlphaPer5, this._warningTime));
				}
				else
				{
					this.SetWarningIncrease(false);
				}
			}
			else
			{
				if (this.Warning.GetColor().a > global::C.Ui.Alpha0.a)
				{
					this.Warning.SetColor(Color.Lerp(global::C.Ui.AlphaPer5, global::C.Ui.Alpha0, this._warningTime));
				}
				else
				{
					this.SetWarningIncrease(true);
				}
			}
			// _warningTime grows by 8 per second, so each leg takes about 1/8 s; Color.Lerp clamps
			// t at 1.
			this._warningTime += UnityEngine.Time.deltaTime * 8.0f;
		}

		/// <summary>
		/// Covers every box with BoxTop and hides its frame; ReadyToPlay calls this right after
		/// dealing, so the icons set there are replaced.
		/// </summary>
		void HidePreView()
		{
			int totalCount = 42;
			for (int touchIndex = 0; touchIndex < totalCount; touchIndex++)
			{
				this._gemStones[touchIndex].SetSprite(LS.BoxTop);
				this._frames[touchIndex].SpriteEnabled = false;
			}
		}

		/// <summary>
		/// Counts one deal of _gemArray[index] and removes value rand from _list once it has been
		/// dealt twice.
		/// </summary>
		void AddGemStone(int index, int rand)
		{
			this._statecount[index]++;

			int max = 2;
			if(index == 0)
			{
				max = 2;
			}

			if(this._statecount[index] >= max)
			{
				this._list.Remove(rand);
			}
		}

		void SetTimer(float f)
		{
			// The hurry sound plays once per round, the first time the timer drops below 10;
			// ReadyToPlay resets _playHurry.
			if (f < 10.0f && this._playHurry == false)
			{
				this._playHurry = true;
				Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.hurry));
			}

			this.TimeBar.SetSliderValue(f);
			// The label shows the bar's value rather than f, rounded to whole seconds.
			this.RemainSecond.SetText(this.TimeBar.SliderValue.ToString("F0"));
		}

		void Touched(int index)
		{
            if (this._start == false)
            {
                return;
            }

            // While a third pick waits for CheckTouched, further taps are ignored.
            if (this._touched > 2)
            {
                return;
            }

            // Trap box: once revealed, its frame is on, so repeat taps do nothing. A trap costs 8
            // seconds and leaves _touched unchanged.
            if (this._gemNumbers[index] == 0)
			{
				if (this._frames[index].SpriteEnabled == true)
				{
					return;
				}

				this._gemStones[index].SetSprite(LS.TrapNazar);
				this._frames[index].SpriteEnabled = true;

				this._timerTime -= 8.0f;
				this._nazarCount++;
				this.SetTimer(this._timerTime);
				this.SetNazarState(NazarMoveState.FindNazar);
				this._playWarning = true;
				Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.fail));
			}
			else
			{
				// Only covered boxes can be picked; matched or shown boxes already display an icon
				// instead of BoxTop.
				if (this._gemStones[index].GetSprite() != LS.BoxTop)
				{
					return;
				}

				if(this._touched == 1)
				{
					if (this._firstTouchIndex == index)
					{
						return;
					}

					this._secondTouchIndex = index;
					this._equal = this._gemNumbers[this._secondTouchIndex] == this._gemNumbers[this._firstTouchIndex];

					if(this._equal == true)
					{
						this.CollectGems();
					}
					Api.Events.AddEvent(E.PlaySFX.GetFromPool(this._equal == true ? SFXType.bingo : SFXType.fail));
				}
				else if (this._touched == 2)
				{
					if (this._firstTouchIndex == index || this._secondTouchIndex == index)
					{
						return;
					}

					this._gemStones[this._firstTouchIndex].SetSprite(LS.BoxTop);
					this._frames[this._firstTouchIndex].SpriteEnabled = false;
					this._firstTouchIndex = -1;
					this._thirdTouchIndex = index;
					this._equal = this._gemNumbers[this._secondTouchIndex] == this._gemNumbers[this._thirdTouchIndex];

					if (this._equal == true)
					{
						this.CollectGems();
					}
					Api.Events.AddEvent(E.ButtonClick.GetFromPool(this._equal == true ? E.ButtonClickType.DisableButton : E.ButtonClickType.Normal));
				}
				else
				{
					if (index == this._firstTouchIndex)
					{
						return;
					}

					this._firstTouchIndex = index;
					Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
				}

				// Every accepted pick reveals its icon and frame and advances _touched;
				// CheckTouched then settles the attempt.
				this._gemStones[index].SetSprite(LS.GetIconItem( (Item)this._gemNumbers[index] ));
				this._frames[index].SpriteEnabled = true;
				this._touched++;
			}
		}

		/// <summary>
		/// Example: completing the 20th pair with 12.5 s left adds 5000 plus a time bonus of 1000 ×
		/// 12.5 = 12500, then ends the round as cleared.
		/// </summary>
		void CollectGems()
		{
			this.AddScore(5000);
			this._collectCount++;

			this.SetNazarState(NazarMoveState.Collect);
			if (this._collectCount >= 20)
			{
				int timeScore = (int)(1000.0f * this._timerTime);
				this.AddScore(timeScore);
				this.EndGame(true);
			}
		}

		void SetNazarState(NazarMoveState state)
		{
			// Repeated states are ignored, so the sprite and sound change only on transitions, and
			// Normal falls back to Nazar1.
			if (this._nazarState != state)
			{
				this._nazarState = state;

				UnityEngine.Sprite s = LS.Nazar1;
				switch(this._nazarState)
				{
					case NazarMoveState.Collect:
						s = LS.Nazar2;
						Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g1angry));
						break;
					case NazarMoveState.FindNazar:
						s = LS.Nazar3;
						Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g1smile));
						break;
				}
				this.Nazar.SetSprite(s);
			}
		}

		/// <summary>
		/// Resets the counts and refills _list with any missing values, then fills each box with a
		/// random remaining value. Each value is removed after two deals, so every value lands in
		/// exactly two boxes and _list ends up empty, which is why the next round must refill it.
		/// </summary>
		void ReadyToPlay()
		{
            _playHurry = false;
			this.SetWarningIncrease(true);

			int max = this._statecount.Length;

			if(this._list == null)
			{
				this._list = new List<int>(max);
			}

			for (int i = 0; i < max; i++)
			{
				this._statecount[i] = 0;
				if(this._list.Count < max)
				{
					if(this._list.Contains(_gemArray[i]) == false)
					{
						this._list.Add(_gemArray[i]);
					}
				}
			}

			for (int i = 0; i < 42; i++)
			{
				// _list cannot run empty before box 41, because 42 draws match the 21 × 2
				// available slots.
				int rand = Random.Range(0, this._list.Count);
				int value = this._list[rand];
				int valueIndex = this.GetValueIndex(value);
				if (valueIndex == -1)
				{
					continue;
				}

				this.AddGemStone(valueIndex, value);

				this._gemNumbers[i] = value;
				if (value > 0)
				{
					this._gemStones[i].SetSprite(LS.GetIconItem((Item)value));
				}
				else
				{
					this._gemStones[i].SetSprite(LS.TrapNazar);
				}
			}

			this._touched = 0;
			this._nazarCount = 0;
			this._firstTouchIndex = -1;
			this._secondTouchIndex = -1;
			this._timerTime = 100.0f;
			this.SetTimer(this._timerTime);
			this._playTime = 0.0f;
			this._collectCount = 0;

			// A _preScore of -1 makes SetScore(0) run the ranking lookup, and an int.MaxValue
			// _preIndex selects the full scan.
			this._preScore = -1;
			this._preIndex = int.MaxValue;

			this.SetScore(0);

			this._previewTime = 0.0f;
			this.SetNazarState(NazarMoveState.Normal);

			this.HidePreView();
            // A new round clears the pause count shared by the pause button and app pauses.
            G.PauseCount = 0;
        }

		int GetValueIndex(int value)
		{     
			for (int i = 0; i < _gemArray.Length; i++)
			{
				if (_gemArray[i] == value)
				{
					return i;
				}
			}
			return -1;
		}

		void SetScore(int score)
		{
			this._score = score;
			this.Score.SetText(this._score.ToString("n0"));

            // The ranking target is recomputed only when the score passes it.
            if(this._score > this._preScore)
            {
				this.SetPreScoreText();
            }
		}

		void AddScore(int addScore)
		{
			this.SetScore(this._score + addScore);
		}

		/// <summary>
		/// Finds the next ranking entry above the current score. The first call takes the entry
		/// just before the first rank scoring below _score. For example, with ranks 900, 500, 300,
		/// a score of 0 gives index 2 (300, rank text 4), and a score of 600 gives index 0 (900).
		/// Later calls step toward index 0 while entries are below the score, and below 0 nothing
		/// is left to pass.
		/// </summary>
		void SetPreScoreText()
		{
			List<global::T.Data.LocalRanking> alRanks = UserData.Instance.LocalMineValue.Ranks;
            if(alRanks == null || alRanks.Count == 0)
            {
                this._preScore = int.MaxValue;
				this.NextRank.SetText(BF.RankText(1));
                this.NextScore.SetText(string.Empty);
                return;
            }

            if (this._preIndex == int.MaxValue)
            {
                for(int i = 0; i < alRanks.Count; i++)
                {
                    this._preIndex = i;
                    if (alRanks[i].Score < this._score)
                    {
                        this._preIndex--;
                        break;
                    }
                }
            }
            else
            {
                while(alRanks[this._preIndex].Score < this._score)
                {
                    this._preIndex--;
                    if(this._preIndex < 0)
                    {
                        break;
                    }
                }
            }

            if (this._preIndex < 0)
            {
                this._preScore = int.MaxValue;
				this.NextRank.SetText(BF.RankText(1));
                this.NextScore.SetText(string.Empty);
            }
            else
            {
                this._preScore = alRanks[this._preIndex].Score;
				this.NextRank.SetText(BF.RankText(this._preIndex + 2));
                this.NextScore.SetText(this._preScore.ToString("n0"));
            }
        }

		void EndGame(bool clear)
		{
			// Clearing _start stops updates and taps before the state is reported; clear is true
			// only when called from CollectGems.
			this._start = false;

			CallToMgr.GemStoneMineGameState(false, clear);
		}

		[TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
		public void GameStart()
		{
			this._start = true;
		}

		[TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
		public void SendResult()
		{
			// The remaining time is sent as the current _timerTime.
			CallToMgr.SendGemStoneMineResult(this._collectCount,
	this._score,
	this._nazarCount,
	this._timerTime,
	this._playTime);
		}
    }
}
