/*
 * Defines the concrete events. Each class fixes its Header in its parameterless constructor. Each
 * static GetFromPool takes an instance from Inside.Events.Pool under that same header and then
 * assigns every payload field, because a reused instance still holds the values from its last use.
 * None, IO and Touch have no factory, and IO and Touch receive their header from a subclass.
 */
using System;
using UnityEngine;
using P;
using T;
using Inside.Events;

namespace E
{
    /// <summary>
    /// Has no payload and no pool factory; Header.None is also what EventManager.TypeToEventHeader
    /// returns for a type name that is not in Header.
    /// </summary>
    public class None : Event
    {
        public None() : base(Header.None)
        {
        }
    }

    public class ResponsePacket : Event
    {
        /// <summary>
        /// Assigned by GetFromPool; an instance taken from the pool keeps the previous packet until
        /// this is overwritten.
        /// </summary>
        public P.IPacket Packet;

        public ResponsePacket() : base(Header.ResponsePacket)
        {
        }

        /// <summary>
        /// The header passed to the pool must equal the one the constructor sets. The pool finds
        /// free entries by header but creates new ones through the constructor, so a mismatch would
        /// allocate a fresh instance on every call and never reuse one.
        /// </summary>
        public static ResponsePacket GetFromPool(P.IPacket packet)
        {
            var res = Inside.Events.Pool.GetFromPool<ResponsePacket>(Header.ResponsePacket);
            res.Packet = packet;
            return res;
        }
    }

    public class BeginSendPacket : Event
    {
        public P.IReq Req;
        public BeginSendPacket() : base(Header.BeginSendPacket)
        {
        }
        /// <summary>
        /// Same pooling pattern as ResponsePacket, carrying the request instead of a received
        /// packet.
        /// </summary>
        public static BeginSendPacket GetFromPool(P.IReq req)
        {
            var res = Inside.Events.Pool.GetFromPool<BeginSendPacket>(Header.BeginSendPacket);
            res.Req = req;
            return res;
        }
    }

    public class EndSendPacket : Event
    {
        public P.IRes Res;
        public EndSendPacket() : base(Header.EndSendPacket)
        {
        }

        public static EndSendPacket GetFromPool(P.IRes res)
        {
            // The local named pool is the event instance taken from the pool, not the pool itself.
            var pool = Inside.Events.Pool.GetFromPool<EndSendPacket>(Header.EndSendPacket);
            pool.Res = res;
            return pool;
        }
    }

    /// <summary>
    /// Intermediate base with no factory of its own; the header is supplied by whoever calls its
    /// constructor.
    /// </summary>
    public class IO : Event
    {
        public enum Mode
        {
            None,
            Encrypted,
            NoEncrypted,
        };

        public IO(Header header) : base(header)
        {
        }
    }

    //-----------------------------------------------------
    //  Input
    //-----------------------------------------------------

    public class Touch : Event
    {
        /// <summary>
        /// Identity and scTouch are filled by the factories of BeginTouch, EndTouch and Touching;
        /// this base only holds them and takes its header from the subclass.
        /// </summary>
        public int Identity;
        public Vector2 scTouch;

        public Touch(Header header) : base(header)
        {
        }
    }

    public class BeginTouch : Touch
    {
        public BeginTouch() : base(Header.BeginTouch)
        {
        }

        /// <summary>
        /// Both fields are overwritten, so a reused instance does not report the position of an
        /// earlier touch.
        /// </summary>
        public static BeginTouch GetFromPool(int identity, Vector2 scTouch)
        {
            var p = Inside.Events.Pool.GetFromPool<BeginTouch>(Header.BeginTouch);
            p.Identity = identity;
            p.scTouch = scTouch;
            return p;
        }
    }

    public class EndTouch : Touch
    {
        public EndTouch() : base(Header.EndTouch)
        {
        }

        public static EndTouch GetFromPool(int identity, Vector2 scTouch)
        {
            var p = Inside.Events.Pool.GetFromPool<EndTouch>(Header.EndTouch);
            p.Identity = identity;
            p.scTouch = scTouch;
            return p;
        }
    }

    public class Touching : Touch
    {
        /// <summary>
        /// Only Touching carries a delta; the factory sets it together with the inherited fields.
        /// </summary>
        public Vector2 ScDelta;

        public Touching() : base(Header.Touching)
        {
        }

        public static Touching GetFromPool(int identity, Vector2 scTouch, Vector2 scDelta)
        {
            var p = Inside.Events.Pool.GetFromPool<Touching>(Header.Touching);
            p.Identity = identity;
            p.scTouch = scTouch;
            p.ScDelta = scDelta;
            return p;
        }
    }

    public class OpenWindow : Event
    {
        public bool MenuPopup;
        public int Index;

        public OpenWindow() : base(Header.OpenWindow)
        {
        }

        /// <summary>
        /// Arguments arrive as (index, menuPopup), the reverse of the field declaration order; both
        /// are always assigned.
        /// </summary>
        public static OpenWindow GetFromPool(int index, bool menuPopup)
        {
            var p = Inside.Events.Pool.GetFromPool<OpenWindow>(Header.OpenWindow);
            p.Index = index;
            p.MenuPopup = menuPopup;
            return p;
        }
    }

    public class SelectCountry : Event
    {
        public TORTEVIO.Option.Country Country;
        public SelectCountry() : base(Header.SelectCountry)
        {
        }

        public static SelectCountry GetFromPool(TORTEVIO.Option.Country country)
        {
            var p = Inside.Events.Pool.GetFromPool<SelectCountry>(Header.SelectCountry);
            p.Country = country;
            return p;
        }
    }

    /// <summary>
    /// IsConfirm and PopupType are both assigned, so a reused popup event reflects only the current
    /// popup.
    /// </summary>
    public class PopupEvent : Event
    {
        public bool IsConfirm;
        public TORTEVIO.Game.PopupType PopupType;
        public PopupEvent() : base(Header.PopupEvent)
        {
        }

        public static PopupEvent GetFromPool(bool isConfirm, TORTEVIO.Game.PopupType popupType)
        {
            var p = Inside.Events.Pool.GetFromPool<PopupEvent>(Header.PopupEvent);
            p.IsConfirm = isConfirm;
            p.PopupType = popupType;
            return p;
        }
    }

    /// <summary>
    /// Same payload as OpenWindow under its own header, so pooled instances of the two types never
    /// mix.
    /// </summary>
    public class StarGame : Event
    {
        public bool MenuPopup;
        public int Index;

        public StarGame() : base(Header.StarGame)
        {
        }

        public static StarGame GetFromPool(int index, bool menuPopup)
        {
            var p = Inside.Events.Pool.GetFromPool<StarGame>(Header.StarGame);
            p.Index = index;
            p.MenuPopup = menuPopup;
            return p;
        }
    }

    // 게임 준비 완료
    public class ReadyToPlay : Event
    {
        public ReadyToPlay() : base(Header.ReadyToPlay)
        {
        }

        /// <summary>
        /// No payload, so a reused instance needs no reset beyond the in-use flag the pool sets.
        /// </summary>
        public static ReadyToPlay GetFromPool()
        {
            var p = Inside.Events.Pool.GetFromPool<ReadyToPlay>(Header.ReadyToPlay);
            return p;
        }
    }

    // 업데이트 시작.
    public class UpdateSceneStart : Event
    {
        public bool IsUpdateType;   // true:업데이트, false:다운로드

        public UpdateSceneStart() : base(Header.UpdateSceneStart)
        {
        }

        public static UpdateSceneStart GetFromPool(bool isUpdateType)
        {
            var p = Inside.Events.Pool.GetFromPool<UpdateSceneStart>(Header.UpdateSceneStart);
            p.IsUpdateType = isUpdateType;
            return p;
        }   // GetFromPool
    }

    // 옵션 수정.
    public class SetOption : Event
    {
        public TORTEVIO.Option.OptionType Type;
        public bool Enabled;

        public SetOption() : base(Header.SetOption)
        {
        }

        /// <summary>
        /// Enabled defaults to false, so omitting it clears a value left on a reused instance
        /// instead of keeping it.
        /// </summary>
        public static SetOption GetFromPool(TORTEVIO.Option.OptionType type, bool enabled = false)
        {
            var p = Inside.Events.Pool.GetFromPool<SetOption>(Header.SetOption);
            p.Type = type;
            p.Enabled = enabled;
            return p;
        }
    }

    // 광고 보여달라요.
    public class ShowAds : Event
    {
        public ShowAds() : base(Header.ShowAds)
        {
        }

        public static ShowAds GetFromPool()
        {
            var p = Inside.Events.Pool.GetFromPool<ShowAds>(Header.ShowAds);
            return p;
        }
    }

    // 광고 결과
    public class ResultAds : Event
    {
        public bool IsFinished;

        public ResultAds() : base(Header.ResultAds)
        {
        }

        /// <summary>
        /// IsFinished is rewritten on every call, so a pooled instance does not carry the previous
        /// ad result.
        /// </summary>
        public static ResultAds GetFromPool(bool isFinished)
        {
            var p = Inside.Events.Pool.GetFromPool<ResultAds>(Header.ResultAds);
            p.IsFinished = isFinished;
            return p;
        }

    }

    // 로그아웃
    public class LogOut : Event
    {
        public bool IsLogoutLoadingPage;

        public LogOut() : base(Header.LogOut)
        {
        }

        /// <summary>
        /// Defaults to false when the caller omits the argument.
        /// </summary>
        public static LogOut GetFromPool(bool isLogoutLoadingPage = false)
        {
            var p = Inside.Events.Pool.GetFromPool<LogOut>(Header.LogOut);
            p.IsLogoutLoadingPage = isLogoutLoadingPage;
            return p;
        }

    }

    // 재접속 시도.
    public class Reconnect : Event
    {
        public Reconnect() : base(Header.Reconnect)
        {
        }

        public static Reconnect GetFromPool()
        {
            var p = Inside.Events.Pool.GetFromPool<Reconnect>(Header.Reconnect);
            return p;
        }
    }

    // 아이템 구매.
    public class PaymentItem : Event
    {
        public TORTEVIO.Storage.StoreItemType StoreItemType;

        public PaymentItem() : base(Header.PaymentItem)
        {
        }

        /// <summary>
        /// The parameter has the same name as the field; inside this static method it refers only
        /// to the argument.
        /// </summary>
        public static PaymentItem GetFromPool(TORTEVIO.Storage.StoreItemType StoreItemType)
        {
            var p = Inside.Events.Pool.GetFromPool<PaymentItem>(Header.PaymentItem);
            p.StoreItemType = StoreItemType;
            return p;
        }
    }

    // 무료 아이템 사용.
    public class UseFreeItem : Event
    {
        /// <summary>
        /// Same payload type as PaymentItem, but a separate header keeps the two events apart in
        /// the pool and in dispatch, where callers match on Header.
        /// </summary>
        public TORTEVIO.Storage.StoreItemType StoreItemType;

        public UseFreeItem() : base(Header.UseFreeItem)
        {
        }

        public static UseFreeItem GetFromPool(TORTEVIO.Storage.StoreItemType storeItemType)
        {
            var p = Inside.Events.Pool.GetFromPool<UseFreeItem>(Header.UseFreeItem);
            p.StoreItemType = storeItemType;
            return p;
        }
    }

    // BGM 재생.
    public class PlayBGM : Event
    {
        public BGMType BGMType;

        public PlayBGM() : base(Header.PlayBGM)
        {
        }

        /// <summary>
        /// PlayBGM, PlaySFX and PlayCombo each wrap one enum value and follow the same reuse
        /// pattern.
        /// </summary>
        public static PlayBGM GetFromPool(BGMType bgmType)
        {
            var p = Inside.Events.Pool.GetFromPool<PlayBGM>(Header.PlayBGM);
            p.BGMType = bgmType;
            return p;
        }
    }

    // SFX 재생.
    public class PlaySFX : Event
    {
        public SFXType SFXType;

        public PlaySFX() : base(Header.PlaySFX)
        {
        }

        public static PlaySFX GetFromPool(SFXType sfxType)
        {
            var p = Inside.Events.Pool.GetFromPool<PlaySFX>(Header.PlaySFX);
            p.SFXType = sfxType;
            return p;
        }
    }

    // 콤보 재생.
    public class PlayCombo : Event
    {
        public ComboType ComboType;

        public PlayCombo() : base(Header.PlayCombo)
        {
        }

        public static PlayCombo GetFromPool(ComboType comboType)
        {
            var p = Inside.Events.Pool.GetFromPool<PlayCombo>(Header.PlayCombo);
            p.ComboType = comboType;
            return p;
        }
    }

    //버튼 재생.
    public class ButtonClick : Event
    {
        public ButtonClickType BtnClickType;

        public ButtonClick() : base(Header.ButtonClick)
        {
        }

        /// <summary>
        /// When no type is given, BtnClickType becomes ButtonClickType.EnableButton, replacing
        /// whatever a reused instance held.
        /// </summary>
        public static ButtonClick GetFromPool(ButtonClickType btnClickType = ButtonClickType.EnableButton)
        {
            var p = Inside.Events.Pool.GetFromPool<ButtonClick>(Header.ButtonClick);
            p.BtnClickType = btnClickType;
            return p;
        }
    }

    //로고 끄기용.
    public class LogoOff : Event
    {
        public LogoOff() : base(Header.LogoOff)
        {
        }

        /// <summary>
        /// Payload-free like ReadyToPlay; the returned instance stays marked in use until
        /// Pool.ReturnToPool clears it.
        /// </summary>
        public static LogoOff GetFromPool()
        {
            var p = Inside.Events.Pool.GetFromPool<LogoOff>(Header.LogoOff);
            return p;
        }
    }
}
