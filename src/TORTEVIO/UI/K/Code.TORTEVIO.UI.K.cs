/*
 * Holds the shared UI enums: control kinds, animation and control events, group identities,
 * leagues, and the sort, show, unshow and destroy strategies, plus button settings and lifecycle
 * states. Every enum except Group has None as 0. Most give every other member an explicit integer,
 * so their numbers do not depend on member order. GroupLife and the State enum in
 * TORTEVIO.UI.Group.K instead count up from 0 in declaration order, and FlagKind uses single bits.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.K
{
    /// <summary>
    /// Each member carries its own explicit value, so members can be reordered without changing any
    /// number. A new member needs a value no other member uses, otherwise the two names become
    /// aliases of one value.
    /// </summary>
    public enum ControlType
    {
        None = 0
        ,Panel = 1664124421
        ,Image = -1147106306
        ,Button = -1201221435
        ,Text = 1088744042
        ,Scroll = 922365338
        ,Slider = -1551257274
        ,ContentSizeFitter = 1557641839
        , InputField = 146134935
        , Toggle = -654931741
        , ToggleGroup = -36784498
        , DropObject = -795589751
        , PenguinObject = 142725790
    }

    /// <summary>
    /// PreShow and Show hold the same numbers as the matching members of GroupBasicAnimation, so a
    /// cast between the two enums keeps them. PreUnshow and Unshowing differ, so a cast of
    /// PreUnshow yields no named GroupBasicAnimation member.
    /// </summary>
    public enum Animation
    {
        None = 0
        ,PreShow = -1351158903
        ,Show = 1109927738
        ,PreUnshow = -1356099888
    }

    /// <summary>
    /// Every member but None has an explicit value, so member order carries no meaning.
    /// </summary>
    public enum OnControl
    {
        None = 0
        ,PressBttton = 757735989
        ,ClickButton = 1664721999
        ,CreateGrowScrollItem = -1482761096
        ,ToggleChange = -471054045
        ,ExitButton = -1473097817
    }

    // Group.
    public enum Group
    {
        /// <summary>
        /// Group has no member equal to 0, so a default-initialised Group holds 0 and matches no
        /// name here.
        /// </summary>
        ContinueWindow = 1205151376
        ,
        DessertRunner = -138853437
        ,
        ExplainGame = 73876736
        ,
        GameStartEnd = -1187229940
        ,
        GemStoneCatch = -889423116
        ,
        GemStoneMine = 446165246
        ,
        LoadingPanel = -611233393
        ,
        LogoPanel = 1160102464
        ,
        MainPage = -641116753
        ,
        NicknameWindow = 847827849
        ,
        OptionWindow = 114399506
        ,
        PauseWindow = -2117384957
        ,
        PenguinHouse = -850424349
        ,
        PopupWindow = 1984714189
        ,
        RankingPage = 2092315204
        ,
        ResultGame = 1465931128
        ,
        SelectCountryWindow = -1507978257
        ,
        SelectGame = -1847665095
        ,
        SelectLogin = 733438860
        ,
        Shadow = 62902519
        ,
        ShiningStar = 1385032143
    }


    /// <summary>
    /// None is 0, so an unset field reads as None rather than NotDefined, which has its own
    /// explicit value.
    /// </summary>
    public enum League
    {
        None = 0
        ,
        MainPopup = 1629961174
        , MainUI = -1140093382
        , NotDefined = -889036575
    }


    /// <summary>
    /// None is 0 and the other two members carry explicit values, so their order does not matter.
    /// </summary>
    public enum GroupAttached
    {
        None = 0
        ,AttechUIScene = 1407099802
        ,AssetBundle = 1361213239
    }

    /// <summary>
    /// Normal is not 0, so an unset GroupSort is None, not Normal.
    /// </summary>
    public enum GroupSort
    {
        None = 0
        ,CenterPopup = 677825618
        ,LeftPopup = 1334781956
        ,RightPopup = 897276519
        ,Float = 811109181
        ,Normal = 1638285792
    }


    /// <summary>
    /// An unset value is None, which is distinct from both DonTCare and OnlyOne.
    /// </summary>
    public enum LeagueResourceStrategy
    {
        None = 0
        , DonTCare = -511882955
        , OnlyOne = -1628996545
    }

    // This values indicate a flag number on each bits.
    public enum FlagKind
    {
        /// <summary>
        /// Because each member is a separate bit, the values combine with |: Flag1 | Flag3 is 5,
        /// and (5 &amp; (int)Flag2) is 0, so Flag2 is not set.
        /// </summary>
        None = 0
        ,Flag1 = 1
        ,Flag2 = 2
        ,Flag3 = 4
    }

    /// <summary>
    /// PreShow and Show match Animation's values. Unshowing has its own value, and an unset field
    /// is None.
    /// </summary>
    public enum GroupBasicAnimation
    {
        None = 0
        , PreShow = -1351158903
        , Show = 1109927738
        , Unshowing = 309185005
    }

    /// <summary>
    /// Every member is explicit, and an unset value is None rather than any of the three
    /// strategies.
    /// </summary>
    public enum GroupDestoryStrategy
    {
        None = 0
        ,JustOutOfCamera = 310116891
        ,Disable = 159666561
        ,DestoryAtMemory = 1469395233
    }

    /// <summary>
    /// An unset strategy is None, so SkipPrevisible, ShowAtPrevisibleState and ShowManualy each
    /// have to be chosen explicitly.
    /// </summary>
    public enum GroupShowStrategy
    {
        None = 0
        ,SkipPrevisible = 2138736489
        ,ShowAtPrevisibleState = -55596217
        ,ShowManualy = -1761217821
    }

    /// <summary>
    /// An unset value is None, distinct from both UnshowAutomatic and UnshowManualy.
    /// </summary>
    public enum GroupUnshowStrategy
    {
        None = 0
        ,UnshowAutomatic = 881970612
        ,UnshowManualy = 2099141356
    }

    /// <summary>
    /// These values are implicit, from None 0 to Unshowing 5, so comparisons with &lt; or &gt;
    /// follow declaration order, and inserting a member renumbers everything after it.
    /// </summary>
    public enum GroupLife
    {
        None = 0
        ,NotInit
        ,Invisible
        ,Showing
        ,Visible
        ,Unshowing
    }

    /// <summary>
    /// Click and Click_Press carry explicit values, and an unset ability is None.
    /// </summary>
    public enum ButtonAbility
    {
        None = 0
        , Click = -880160975
        , Click_Press = -1955779827
    }

    /// <summary>
    /// Each transition has an explicit value, and an unset transition is None.
    /// </summary>
    public enum ButtonTransition
    {
        None = 0
        , SpriteSwap = -1603239297
        , ColorTint = 921117227
        , Animation = 863097189
    }
}

namespace TORTEVIO.UI.Group.K
{
    /// <summary>
    /// These values are implicit, from None 0 and NotInit 1 through Show 4 and Unshow 7 to End 9.
    /// Ordered comparisons therefore follow this sequence, and adding a member in the middle shifts
    /// every later state.
    /// </summary>
    public enum State
    {
        None = 0
        , NotInit
        , Init
        , PreShow
        , Show
        , ReadyToUnshow
        , Unshowing
        , Unshow
        , Destory
        , End
    }
}
