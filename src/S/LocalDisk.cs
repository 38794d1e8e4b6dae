/*
 * Keeps the player's options in OptionValue, stored as JSON under a disk key derived from this
 * type. Start loads or creates the stored options and overrides the language with the system one.
 * It then broadcasts each option as an E.SetOption event, registers a handler that writes every
 * later SetOption change back to disk, and signals that it is ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace S
{
	
    public class LocalDisk : MonoBehaviour
    {
        /// <summary>
        /// Set once in Start; Instance asserts it is initialized before returning it.
        /// </summary>
        static LocalDisk gInstance;
        public static LocalDisk Instance
        {
            [System.Diagnostics.DebuggerStepThrough]
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized<LocalDisk>(gInstance);
                return gInstance;
            }
        }



        //=====================
        T.GameObjectEvents _gameObjectEvents = null;

        public T.Ld.Option OptionValue = new T.Ld.Option();

        IEnumerator Start()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull<LocalDisk>(gInstance);

            gInstance = this;
            string diskKey = Casting.TypeToDiskKey(GetType());
            string jsonFormat = Api.Disk.GetString(diskKey, string.Empty);
			
            

            // With nothing stored, defaults plus the system language are written at once, so the
            // key exists afterward.
            if (string.IsNullOrEmpty(jsonFormat))
            {
                OptionValue.SupportLanguge = DefaultSystemLanguage();
                Api.Disk.SetString(diskKey, TORTEVIO.Json.F.ToJson(OptionValue));
            }
            else
            {
                OptionValue = TORTEVIO.Json.F.ToObject<T.Ld.Option>(jsonFormat);
            }

            // 디스크 시스템 언어는 항상 시스템언어를 갖도록 강제함.
            OptionValue.SupportLanguge = DefaultSystemLanguage();


            // The language override is not written to disk here; it reaches disk with the next
            // SaveOptionAtDisk, which any handled SetOption event triggers.
            yield return null;
            Api.Events.AddEvent(E.SetOption.GetFromPool(TORTEVIO.Option.OptionType.SFX, OptionValue.IsSfxOn));
            Api.Events.AddEvent(E.SetOption.GetFromPool(TORTEVIO.Option.OptionType.BGM, OptionValue.IsBgmOn));
            Api.Events.AddEvent(E.SetOption.GetFromPool(TORTEVIO.Option.OptionType.PushMsg, OptionValue.IsPushMsg));
            Api.Events.AddEvent(E.SetOption.GetFromPool(TORTEVIO.Option.OptionType.Vibrate, OptionValue.IsVibrate));
            // LowMode is on only when Optimization is Low; the handler below maps it back to Low
            // or Default.
            Api.Events.AddEvent(E.SetOption.GetFromPool(TORTEVIO.Option.OptionType.LowMode, OptionValue.Optimization == TORTEVIO.Option.Optimization.Low));
			

            yield return null;
            yield return null;

            // The handler is registered only after these events are queued and two more frames
            // pass; each case stores one flag, then the whole OptionValue is saved.
            _gameObjectEvents = new T.GameObjectEvents(this)
                .Registe<E.SetOption>(e =>
                    {
                        switch(e.Type)
                        {
                            case TORTEVIO.Option.OptionType.SFX:
                                OptionValue.IsSfxOn = e.Enabled;
                                break;
                            case TORTEVIO.Option.OptionType.BGM:
                                OptionValue.IsBgmOn = e.Enabled;
                                break;
                            case TORTEVIO.Option.OptionType.PushMsg:
                                OptionValue.IsPushMsg = e.Enabled;
                                break;
                            case TORTEVIO.Option.OptionType.Vibrate:
                                OptionValue.IsVibrate = e.Enabled;
                                break;
                            case TORTEVIO.Option.OptionType.LowMode:
                                OptionValue.Optimization = e.Enabled ? TORTEVIO.Option.Optimization.Low : TORTEVIO.Option.Optimization.Default;
                                break;
                        }
                        SaveOptionAtDisk();
                    }
                );
            _gameObjectEvents.EndRegiste();
            
            // SceneStarter's InitSingleton waits on this signal, so all the steps above finish
            // before the boot sequence continues.
            Api.Process.SendSignal<LocalDisk>();
            yield return null;
        }

        public static TORTEVIO.Option.SupportLanguge DefaultSystemLanguage()
        {
            // Korean maps to KR, English to US, and every other system language falls back to KR.
            TORTEVIO.Option.SupportLanguge startUpLanguage = TORTEVIO.Option.SupportLanguge.KR;
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean: startUpLanguage = TORTEVIO.Option.SupportLanguge.KR; break;
                case SystemLanguage.English: startUpLanguage = TORTEVIO.Option.SupportLanguge.US; break;
            }

            // Guards against a value at or past End, falling back to KR.
            if (TORTEVIO.Option.SupportLanguge.End <= startUpLanguage)
            {
                startUpLanguage = TORTEVIO.Option.SupportLanguge.KR;
            }

            return startUpLanguage;
        }

        public static void SaveOptionAtDisk()
        {
            // Does nothing when no instance is set; the Instance getter's assertion runs first.
            if (null == Instance) return;

            string diskKey = Casting.TypeToDiskKey(Instance.GetType());
            Api.Disk.SetString(diskKey, TORTEVIO.Json.F.ToJson(Instance.OptionValue));
        }
    }
}
