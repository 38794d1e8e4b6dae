/*
 * Loads every audio asset under the Resources "Sounds" folder into its own persistent AudioSource,
 * groups the sources into music, effect and five combo lists, and plays them in answer to game
 * events. Start builds and configures the lists, then registers the event handlers and sends a
 * readiness signal; the lists stay null until then, so the public methods need Start to have run.
 * Music changes go through ChangePlay, which picks an outgoing and an incoming track, and Update
 * drives FadeSound each frame until that crossfade ends. Pause records one track in tempPause, and
 * while it is set every play request is ignored until PauseToPlay clears it.
 */
using Melvania;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI;
using static UnityEngine.Random;
using Random = UnityEngine.Random;

namespace S
{
    /// <summary>
    /// Singleton sound player: Awake claims the static instance, and Start fills and configures the
    /// source lists.
    /// </summary>
    public class SoundManager : MonoBehaviour
    {
        /// <summary>
        /// Set once in Awake; Instance and the static mute getters read it through a development
        /// assertion.
        /// </summary>
        static SoundManager gInstance;
        /// <summary>
        /// Each combo list holds up to ten sources of one clip, so overlapping plays of that combo
        /// can sound together.
        /// </summary>
        List<AudioSource> _bgms, _sfxs, _combo1s, _combo2s, _combo3s, _combo4s, _combo5s;

        bool _isReadyToPlay;
        /// <summary>
        /// Index of the music source held by Pause, or -1 when not paused; any other value makes
        /// ChangePlay, PlaySFX and PlayCombo return without playing.
        /// </summary>
        int tempPause = -1;
        bool _playBGM;
        bool _bgmMute, _sfxMute;
        /// <summary>
        /// Set false in Awake and only read by ShootingStarMute in this class.
        /// </summary>
        bool _shootingStarMute;
        /// <summary>
        /// When true, ChangePlay records a requested track as the outgoing one instead of starting
        /// a crossfade.
        /// </summary>
        bool _isStoryPlaying;

        /// <summary>
        /// True while a crossfade runs; Update calls FadeSound only then, and FadeSound clears it
        /// once both tracks have reached their targets.
        /// </summary>
        bool _isFade;
        /// <summary>
        /// Per-frame results in FadeSound: whether the outgoing track still has volume, and whether
        /// the incoming track is still below its 0.2 target.
        /// </summary>
        bool _beforeb, _afterb;
        /// <summary>
        /// Outgoing and incoming music for the crossfade; None means there is no track on that
        /// side.
        /// </summary>
        BGMType _beforeBGM, _afterBGM;

        T.GameObjectEvents _gameObjectEvents;

        public static SoundManager Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized<SoundManager>(gInstance);
                return gInstance;
            }
        }

        /// <summary>
        /// Unity calls Awake before any Start, so Instance is usable from other components' Start
        /// methods; a second SoundManager fails the null assertion.
        /// </summary>
        void Awake()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull<SoundManager>(gInstance);
            gInstance = this;

            _isReadyToPlay = false;
            _playBGM = false;
            _isFade = false;
            _isStoryPlaying = false;

            _bgmMute = false;
            _sfxMute = false;
            _shootingStarMute = false;

            _beforeBGM = BGMType.None;
            _afterBGM = BGMType.None;
        }

        /// <summary>
        /// Runs as a coroutine, but everything before the final yield happens in the first frame,
        /// so all sources exist and all handlers are registered before the readiness signal is
        /// sent.
        /// </summary>
        IEnumerator Start()
        {
            _bgms = new List<AudioSource>();
            _sfxs = new List<AudioSource>();
            _combo1s = new List<AudioSource>();
            _combo2s = new List<AudioSource>();
            _combo3s = new List<AudioSource>();
            _combo4s = new List<AudioSource>();
            _combo5s = new List<AudioSource>();

            // Loads every asset under Sounds once; AddSound searches this array by name for each
            // slot.
            UnityEngine.Object[] sounds = Resources.LoadAll("Sounds");

            // The loop counts must match the enum sizes: BGMType 6, SFXType End, ComboType 5. Lists
            // are indexed by the enum value, so a missing clip shifts later indices.
            int end = 6;
            for(int i = 0; i < end; ++i) //Bgm
            {
                // AddSound turns i into the BGMType member with that value, so each pass looks for
                // a clip whose name contains bgm_ followed by that member name.
                AddSound(sounds, "bgm_{0}", SoundType.BGM, i);
            }

            end = (int)SFXType.End;
            for(int i = 0; i < end;  ++i) //Sfx
            {
                AddSound(sounds, "sfx_{0}", SoundType.SFX, i);
            }

            end = 5;
            for (int i = 0; i < end; ++i) //Combo
            {
                // Ten identical calls create ten separate sources of the same clip for each combo
                // type, giving PlayCombo up to ten voices; the sfx_ prefix is joined to the
                // ComboType member name.
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
                AddSound(sounds, "sfx_{0}", SoundType.Combo, i);
            }

            // Music starts silent and looping; only FadeSound raises the incoming track, and never
            // above 0.2.
            int length = _bgms.Count;
            for(int i = 0; i < length; ++i)
            {
                _bgms[i].playOnAwake = false;
                _bgms[i].mute = _bgmMute;
                _bgms[i].volume = 0.0f;
                _bgms[i].spatialBlend = 0.0f;
                _bgms[i].loop = true;
            }

            length = _sfxs.Count;
            for (int i = 0; i < length; ++i)
            {
                _sfxs[i].playOnAwake = false;
                _sfxs[i].mute = _sfxMute;
                switch((SFXType)i)
                {
                    case SFXType.g3eat:
                        _sfxs[i].volume = 1.0f;
                        break;
                    case SFXType.hit:
                    case SFXType.star2:
                        _sfxs[i].volume = 0.7f;
                        break;
                    default:
                        _sfxs[i].volume = 0.5f;
                        break;
                }
                _sfxs[i].spatialBlend = 0.0f;
                _sfxs[i].loop = false;
            }

            // The combo1 count drives all five lists, relying on every combo list receiving the
            // same number of sources.
            length = _combo1s.Count;
            for (int i = 0; i < length; ++i)
            {
                _combo1s[i].playOnAwake = false;
                _combo2s[i].playOnAwake = false;
                _combo3s[i].playOnAwake = false;
                _combo4s[i].playOnAwake = false;
                _combo5s[i].playOnAwake = false;
                _combo1s[i].mute = _sfxMute;
                _combo2s[i].mute = _sfxMute;
                _combo3s[i].mute = _sfxMute;
                _combo4s[i].mute = _sfxMute;
                _combo1s[i].volume = 0.5f;
                _combo2s[i].volume = 0.5f;
                _combo3s[i].volume = 0.5f;
                _combo4s[i].volume = 0.5f;
                _combo5s[i].volume = 0.5f;
                _combo1s[i].spatialBlend = 0.0f;
                _combo2s[i].spatialBlend = 0.0f;
                _combo3s[i].spatialBlend = 0.0f;
                _combo4s[i].spatialBlend = 0.0f;
                _combo5s[i].spatialBlend = 0.0f;
                _combo1s[i].loop = false;
                _combo2s[i].loop = false;
                _combo3s[i].loop = false;
                _combo4s[i].loop = false;
                _combo5s[i].loop = false;
            }

            // Each Registe call adds a handler for one event type to the chain, and EndRegiste is
            // called after the last one.
            _gameObjectEvents = new T.GameObjectEvents(this)
            .Registe((E.SetOption e) =>
            {
                // An option toggle sets the matching mute flag from Enabled and applies it to
                // every existing source of that group; effect muting covers the combo sources as
                // well.
                if (e.Type == TORTEVIO.Option.OptionType.BGM)
                {
                    _bgmMute = !e.Enabled;
                    int n = _bgms.Count;
                    for (int i = 0; i < n; i++)
                    {
                        _bgms[i].mute = _bgmMute;
                    }
                }
                else if (e.Type == TORTEVIO.Option.OptionType.SFX)
                {
                    _sfxMute = !e.Enabled;
                    int n = _sfxs.Count;
                    for (int i = 0; i < n; i++)
                    {
                        _sfxs[i].mute = _sfxMute;
                    }

                    n = _combo1s.Count;
                    for (int i = 0; i < n; i++)
                    {
                        _combo1s[i].mute = _sfxMute;
                        _combo2s[i].mute = _sfxMute;
                        _combo3s[i].mute = _sfxMute;
                        _combo4s[i].mute = _sfxMute;
                        _combo5s[i].mute = _sfxMute;
                    }
                }
            }).Registe((E.LogoOff e) =>
            {
                // After the logo closes, music switches to the main track through the normal
                // crossfade.
                ChangePlay(BGMType.main);
            }).Registe((E.PlayBGM e) =>
            {
                ChangePlay(e.BGMType);
            }).Registe((E.PlaySFX e) =>
            {
                PlaySFX(e.SFXType);
            }).Registe((E.PlayCombo e) =>
            {
                PlayCombo(e.ComboType);
            }).Registe((E.ButtonClick e) =>
            {
                // Button types without a case here play nothing.
                switch(e.BtnClickType)
                {
                    case E.ButtonClickType.EnableButton:
                        PlaySFX(SFXType.touch);
                        break;
                    case E.ButtonClickType.DisableButton:
                        PlaySFX(SFXType.disable);
                        break;
                    case E.ButtonClickType.AchievementButton:
                        PlaySFX(SFXType.achieve);
                        break;
                    case E.ButtonClickType.SellButton:
                        PlaySFX(SFXType.sell);
                        break;
                }
            });

            _gameObjectEvents.EndRegiste();

            Api.Process.SendSignal<SoundManager>();

            yield return null;
        }

        void Update()
        {
            if (_isFade == true)
                FadeSound();
        }

        /// <summary>
        /// Fades out first, then in: the outgoing track loses 0.75 volume per second until it is no
        /// longer above 0, and only then does the incoming track gain 0.75 per second up to 0.2. At
        /// 60 frames per second each step is 0.0125, so a 0.2 track fades out in 16 frames, about
        /// 0.27 seconds, and fading in takes the same. When neither step applies, the fade ends.
        /// </summary>
        void FadeSound()
        {
            _beforeb = _beforeBGM == BGMType.None ? false : true;
            if(_beforeb == true)
            {
                _beforeb = _bgms[(int)_beforeBGM].volume > 0.0f ? true : false;
            }

            _afterb = _afterBGM == BGMType.None ? false : true;
            if (_afterb == true)
            {
                _afterb = _bgms[(int)_afterBGM].volume < 0.2f ? true : false;
            }

            if (_beforeb == true)
            {
                _bgms[(int)_beforeBGM].volume -= 0.75f * UnityEngine.Time.deltaTime;
            }
            else if (_afterb == true)
            {
                // An incoming track still at exactly 0 is restarted from the beginning before its
                // first volume step.
                if (_bgms[(int)_afterBGM].volume == 0)
                {
                    _bgms[(int)_afterBGM].Stop();
                    _bgms[(int)_afterBGM].Play();
                }

                _bgms[(int)_afterBGM].volume += 0.75f * UnityEngine.Time.deltaTime;
                // Clamps the overshoot of the last step so the music level ends at exactly 0.2.
                if (_bgms[(int)_afterBGM].volume > 0.2f)
                {
                    _bgms[(int)_afterBGM].volume = 0.2f;
                }
            }
            else
            {            
                _isFade = false;
            }
        }

        /// <summary>
        /// Builds the name from the format and the enum member whose value is value, takes the
        /// first loaded asset whose name contains that text, and gives it a new persistent
        /// GameObject with an AudioSource appended to the list for sType. Because Contains is used,
        /// a name that is part of a longer clip name can match that longer clip if it comes first
        /// in the array.
        /// </summary>
        void AddSound(UnityEngine.Object[] sounds, string nameFormat, SoundType sType, int value)
        {
            Type type = null;

            switch(sType)
            {
                case SoundType.BGM:
                    type = typeof(BGMType);
                    break;
                case SoundType.SFX:
                    type = typeof(SFXType);
                    break;
                case SoundType.Combo:
                    type = typeof(ComboType);
                    break;
                default:
                    type = typeof(SFXType);
                    break;
            }

            string name = Utl.Common.StringFormat(nameFormat, System.Enum.GetName(type, value));
            int end = sounds.Length;
            for (int i = 0; i < end; ++i)
            {
                if (sounds[i].name.Contains(name))
                {
                    GameObject obj = new GameObject(name);
                    obj.AddComponent<AudioSource>();
                    // The source survives scene loads, so the lists stay usable for the life of
                    // the singleton.
                    DontDestroyOnLoad(obj);

                    AudioSource audio = obj.GetComponent<AudioSource>();
                    audio.clip = (AudioClip)sounds[i];

                    switch (sType)
                    {
                        case SoundType.BGM:
                            _bgms.Add(audio);
                            break;
                        case SoundType.SFX:
                            _sfxs.Add(audio);
                            break;
                        case SoundType.Combo:
                            // For combos, value indexes the ComboType members in value order,
                            // which picks the target list.
                            ComboType[] values = (ComboType[])(System.Enum.GetValues(type));
                            switch (values[value])
                            {
                                case ComboType.combo1:
                                    _combo1s.Add(audio);
                                    break;
                                case ComboType.combo2:
                                    _combo2s.Add(audio);
                                    break;
                                case ComboType.combo3:
                                    _combo3s.Add(audio);
                                    break;
                                case ComboType.combo4:
                                    _combo4s.Add(audio);
                                    break;
                                case ComboType.combo5:
                                    _combo5s.Add(audio);
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                    // Stops at the first match, so each call adds at most one source.
                    break;
                }
            }
        }

        /// <summary>
        /// Pauses every playing music source and records the last such index; if two tracks play
        /// during a crossfade, only the higher index is resumed by PauseToPlay.
        /// </summary>
        public void Pause()
        {
            int length = _bgms.Count;
            for(int i = 0; i < length; ++i)
            {
                if(_bgms[i].isPlaying == true)
                {
                    tempPause = i;
                    _bgms[i].Pause();
                }
            }
        }

        /// <summary>
        /// Resumes the recorded source if it is not already playing and always clears tempPause,
        /// which re-enables ChangePlay and the effect methods.
        /// </summary>
        public void PauseToPlay()
        {
            if (tempPause != -1 && _bgms[tempPause].isPlaying == false)
            {
                _bgms[tempPause].Play();
            }
            tempPause = -1;
        }

        /// <summary>
        /// Ignored while paused. Outside a story, a new track makes the current incoming track the
        /// outgoing one and starts a crossfade, while requesting the same track changes nothing.
        /// For example, with main playing, a request for another track sets before to main and
        /// after to that track, and FadeSound lowers main before raising the other.
        /// </summary>
        public void ChangePlay(BGMType type)
        {
            if (tempPause != -1) return;

            if (_isStoryPlaying == true)
            {
                if (type != BGMType.None) _beforeBGM = type;
            }
            else
            {
                if(_afterBGM != type)
                {
                    _beforeBGM = _afterBGM;
                    _afterBGM = type;
                    _isFade = true;
                }
            }

            // Keeps only the outgoing and incoming tracks running; any other playing track is
            // silenced and stopped, so a later fade-in of it starts from zero volume.
            int length = _bgms.Count;
            for(int i = 0; i < length; ++i)
            {
                if(i == ((int)_beforeBGM) || i == ((int)_afterBGM))
                {
                    if (_bgms[i].isPlaying == false)
                    {
                        _bgms[i].Play();
                    }
                }
                else
                {
                    if(_bgms[i].isPlaying == true)
                    {
                        _bgms[i].volume = 0.0f;
                        _bgms[i].Stop();
                    }
                }
            }
        }

        /// <summary>
        /// The SFXType value is the list index; an effect already playing is restarted from the
        /// beginning, so rapid repeats retrigger one source instead of overlapping.
        /// </summary>
        private void PlaySFX(SFXType type)
        {
            if (tempPause != -1) return;

            int itype = (int)type;
            if(_sfxs[itype].isPlaying == true)
            {
                _sfxs[itype].Stop();
            }

            _sfxs[itype].Play();
        }

        private void PlayCombo(ComboType type)
        {
            if (tempPause != -1) return;

            List<AudioSource> combos = null;
            switch (type)
            {
                case ComboType.combo1:
                    combos = _combo1s;
                    break;
                case ComboType.combo2:
                    combos = _combo2s;
                    break;
                case ComboType.combo3:
                    combos = _combo3s;
                    break;
                case ComboType.combo4:
                    combos = _combo4s;
                    break;
                case ComboType.combo5:
                    combos = _combo5s;
                    break;
            }

            // Uses the first idle source; if all are busy, restarts the one furthest into its
            // clip. For example, with three busy sources at 0.3, 0.8 and 0.1 seconds, the one at
            // 0.8 restarts. A busy source at time 0 is never chosen, because its time must exceed
            // the running maximum.
            int minIndex = -1;
            float minTime = 0.0f;
            for (int i = 0; i < combos.Count; ++i)
            {
                if (combos[i].isPlaying == true)
                {
                    if(minTime < combos[i].time)
                    {
                        minTime = combos[i].time;
                        minIndex = i;
                    }
                }
                else
                {
                    combos[i].Play();
                    return;
                }
            }

            if (minIndex != -1)
            {
                combos[minIndex].Stop();
                combos[minIndex].Play();
            }
        }

        /// <summary>
        /// Static reads of the current mute flags through the singleton.
        /// </summary>
        static public bool BGMMute()
        {
            return Instance._bgmMute;
        }

        static public bool SFXMute()
        {
            return Instance._sfxMute;
        }

        static public bool ShootingStarMute()
        {
            return Instance._shootingStarMute;
        }
    }
}
